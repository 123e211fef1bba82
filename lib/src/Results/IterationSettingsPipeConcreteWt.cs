/*
 * Supplies the search settings for sizing a concrete coating thickness on a pipe. The constructor
 * fixes the search and permitted ranges from the initial pipe. Ws maps each trial thickness to a
 * copy of that pipe whose concrete value is the coating annulus area times concrete density. The
 * solver works only through these bounds and Ws, so the trial parameter here is always a coating
 * thickness.
 */
namespace lib.Results
{
    using System;
    using System.Runtime.CompilerServices;
    using lib.enums;
    using lib.Interfaces;
    using lib.pipe;

    public class IterationSettingsPipeConcreteWt : IIterationSettings
    {
        private readonly PipeData _initialPipe;
        private readonly double _lowerSearchBoundary;
        private readonly double _upperSearchBoundary;
        private readonly double _lowerPermitted;
        private readonly double _upperPermitted;
        private readonly SolverMethod _method;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationSettingsPipeConcreteWt(PipeData initialPipe)
        {
            _initialPipe = initialPipe;
            // The concrete thickness is searched, and permitted, from none up to the steel outer
            // diameter.
            _lowerSearchBoundary = 0;
            // The steel outer diameter is the inner diameter plus two walls. Example: inner 0.3
            // and wall 0.02 give an upper bound of 0.34.
            _upperSearchBoundary = initialPipe.SteelInnerDiameter + 2 * initialPipe.SteelWallThickness;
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
        /// The initial pipe with a concrete coating param thick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICrossSection Ws(double param)
        {
            // The coating is laid directly on the steel, so its inner diameter is the steel outer
            // diameter.
            var ds = _initialPipe.SteelInnerDiameter + 2 * _initialPipe.SteelWallThickness;
            // Density times the area between diameters ds and ds + 2·param. Example: ds 0.34,
            // param 0.05, density 3000 give π/4·(0.44² − 0.34²)·3000 = π/4·0.078·3000 ≈ 183.8. A
            // param of 0 gives 0.
            return _initialPipe.DeepCopyWithNewConcreteWt(
                _initialPipe.ConcreteDensity * Math.PI / 4 * ((ds + 2 * param) * (ds + 2 * param) - ds * ds));
        }
    }
}
