/*
 * Supplies the search settings for finding an umbilical's density, using a solver method chosen by
 * the caller. The constructor sets both the search and permitted ranges from the initial
 * umbilical. Ws hands each trial value straight to a copy of the initial umbilical, so the
 * parameter here is a density, not a thickness as in the pipe settings. No area or weight is
 * worked out in this class.
 */
namespace lib.Results
{
    using System;
    using System.Runtime.CompilerServices;
    using lib.enums;
    using lib.Interfaces;
    using lib.pipe;

    public class IterationSettingsUmbilicalDensity : IIterationSettings
    {
        private readonly UmbilicalData _initialUmbilical;
        private readonly double _lowerSearchBoundary;
        private readonly double _upperSearchBoundary;
        private readonly double _lowerPermitted;
        private readonly double _upperPermitted;
        private readonly SolverMethod _method;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationSettingsUmbilicalDensity(UmbilicalData initialUmbilical, SolverMethod method)
        {
            _initialUmbilical = initialUmbilical;
            // Unlike the two pipe settings, this class takes the method from the caller and stores
            // it.
            _method = method;
            // The density is searched, and permitted, from that of the surrounding fluid, where the
            // umbilical weighs nothing, to ten times the initial one.
            _lowerSearchBoundary = initialUmbilical.FluidDensityExternal;
            // Example: fluid 1025 and umbilical 2000 give a range of 1025 to 20000. If the initial
            // density is below a tenth of the fluid density, the upper bound falls below the
            // lower.
            _upperSearchBoundary = initialUmbilical.UmbilicalDensity * 10;
            // Permitted and search ranges are the same values.
            _lowerPermitted = _lowerSearchBoundary;
            _upperPermitted = _upperSearchBoundary;
        }

        public double LowerSearchBoundary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _lowerSearchBoundary;
            }
        }

        public double UpperSearchBoundary
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _upperSearchBoundary;
            }
        }

        public double LowerPermitted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _lowerPermitted;
            }
        }

        public double UpperPermitted
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _upperPermitted;
            }
        }

        public SolverMethod Method
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _method;
            }
        }

        /// <summary>
        /// The initial umbilical with density param.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICrossSection Ws(double param)
        {
            // Param is passed on unchanged as the new density; no conversion happens here.
            return _initialUmbilical.DeepCopyWithNewUmbilicalDensity(param);
        }
    }
}
