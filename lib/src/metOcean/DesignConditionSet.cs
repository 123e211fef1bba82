/*
 * Holds one design condition in one of two forms. The first is current and wave data with their
 * Rpv values, and it needs both data objects. The second is a DesignCondition value whose
 * per-direction inputs are added to the list afterwards. Each constructor fills only its own form,
 * so the members of the other form keep their defaults.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lib.enums;
using lib.metOcean.current;
using lib.metOcean.wave;

namespace lib.metOcean
{
    public class DesignConditionSet
    {
        private readonly CurrentData _cd;
        private readonly WaveData _wd;
        private readonly Rpv _cdRpv;
        private readonly Rpv _wdRpv;

        public CurrentData Cd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _cd;
        }

        public WaveData Wd
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _wd;
        }

        public Rpv CdRpv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _cdRpv;
        }

        public Rpv WdRpv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _wdRpv;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DesignConditionSet(CurrentData cd, WaveData wd, Rpv cdRpv, Rpv wdRpv)
        {
            // Null data fail at once, before any field is set; the two Rpv values are stored
            // without checks.
            _cd = cd ?? throw new MetOceanException("Base Error", "Must provide current data");
            _wd = wd ?? throw new MetOceanException("Base Error", "Must provide wave data");
            _cdRpv = cdRpv;
            _wdRpv = wdRpv;
        }

        /// <summary>
        /// A set given by its per-direction input values instead of current and wave data, which
        /// stay null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DesignConditionSet(DesignCondition designCondition)
        {
            DesignCondition = designCondition;
        }

        /// <summary>
        /// Null when the set was built from current and wave data.
        /// </summary>
        public DesignCondition? DesignCondition { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Starts empty under both constructors; callers add entries through the returned list.
        /// </summary>
        public List<MetOceanDirectionalInput> MetOceanDirectionalInput { [MethodImpl(MethodImplOptions.NoInlining)] get; } = new();
    }
}
