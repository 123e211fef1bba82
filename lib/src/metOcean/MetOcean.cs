using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lib.enums;

namespace lib.metOcean
{
    /// <summary>
    /// A mutable holder for per-direction input. Every field stays null until it is set.
    /// </summary>
    public class MetOceanDirectionalInput
    {
        private double? _currentDirection;
        private double? _waveDirection;
        private double? _UcRpV;
        private double? _HsRpV;
        private double? _TpRpV;

        public double? CurrentDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _currentDirection;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _currentDirection = value;
        }

        public double? WaveDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _waveDirection;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _waveDirection = value;
        }

        public double? UcRpv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _UcRpV;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _UcRpV = value;
        }

        public double? HsRpv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _HsRpV;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _HsRpV = value;
        }

        public double? TpRpv
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _TpRpV;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _TpRpV = value;
        }

        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetOceanDirectionalInput()
        {
            _currentDirection = null;
            _waveDirection = null;
            _UcRpV = null;
            _HsRpV = null;
            _TpRpV = null;
        }

        /// <summary>
        /// Current and wave come from the same direction.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetOceanDirectionalInput(double? direction) : this()
        {
            _currentDirection = direction;
            _waveDirection = direction;
        }

        /// <summary>
        /// The current and wave values of each design condition, by condition.
        /// </summary>
        public Dictionary<DesignCondition, MetOceanPairInput> DesignConditionInputs { [MethodImpl(MethodImplOptions.NoInlining)] get; } = new();

        /// <summary>
        /// Sets, or replaces, the values of one design condition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateDesignConditionSetDirectionalInput(DesignCondition designCondition, MetOceanPairInput pair)
        {
            DesignConditionInputs[designCondition] = pair;
        }

        public string TotabSgn { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public string DirFlag { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public double? RefDepth { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        public bool SaveInputFile { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }

    /// <summary>
    /// The current and wave values of one design condition with their return periods.
    /// </summary>
    public class MetOceanPairInput
    {
        public double? Cd { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double? Wd { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public Rpv CdRpv { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public Rpv WdRpv { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetOceanPairInput(double? cd, double? wd, Rpv cdRpv, Rpv wdRpv)
        {
            Cd = cd;
            Wd = wd;
            CdRpv = cdRpv;
            WdRpv = wdRpv;
        }
    }

    public static class MetOceanLib
    { // A number of core met ocean functions

        /// <summary>
        /// The angle is in radians because it goes into Math.Cos. A zero angle takes the formula's
        /// own value, Γ(s/2 + 1)/Γ(s + 1)·2^s, so the factor is continuous at head-on waves.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Rd(double angle, double spreadingParam)
        { // This wave reduction formula corresponds to Equation 4 of the paper

            return MathNet.Numerics.SpecialFunctions.Gamma(spreadingParam / 2.0 + 1.0) // Numerator
                  / MathNet.Numerics.SpecialFunctions.Gamma(spreadingParam + 1.0) // Denominator
                  * Math.Pow(2, spreadingParam)
                  * Math.Pow(Math.Abs(Math.Cos(angle / 2.0)), spreadingParam); // Extra exp is inside Abs().
        }


        /// <summary>
        /// Shifts the first angle by one turn toward the reference and returns the absolute
        /// difference. For inputs 30 and 10 the shift gives -330 and then 30, so the result is 20;
        /// 10 and 30 are less than half a turn apart and also give 20. The result lies in 0 to 180.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double FirstQuadrantRelativeAngle(double unboundedAngleInDegrees,
            double referenceAngleInDegrees)
        {
            if (unboundedAngleInDegrees > referenceAngleInDegrees)
                unboundedAngleInDegrees -= 360;

            if (referenceAngleInDegrees - unboundedAngleInDegrees > 180)
                unboundedAngleInDegrees += 360;

            return Math.Abs(unboundedAngleInDegrees - referenceAngleInDegrees);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalculateKt(double gamma)
        {
            // Exactly 1 gives 0.92. Any other gamma gives exp(-0.26(gamma - 1)), so gamma 5 gives
            // about 0.35.
            return gamma == 1.0 ?
                0.92
                : Math.Exp(-0.26 * (gamma - 1));
        }

        /// <summary>
        /// With hs 4 and tp 6 the ratio tp/sqrt(hs) is 3, so gamma is 5 - (3 - 3.6)/1.17, about
        /// 5.51. Any hs below 3.6 gives 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalculateGamma(double hs, double tp)
        {
            return hs < 3.6
                        ? 5.0
                        : tp /
                           Math.Sqrt(hs) <= 3.6
                                       ? 5.0 - 1.0 / 1.17 * (tp /
                                                            Math.Sqrt(hs) - 3.6)
                                       : Math.Exp(5.75 - 1.15 * (tp /
                                                             Math.Sqrt(hs)));
        }

    }
}
