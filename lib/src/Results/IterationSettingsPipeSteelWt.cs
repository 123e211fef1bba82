/*
 * Supplies the search settings for sizing a pipe's steel wall thickness. The constructor fixes the
 * bounds from the initial wall. Ws turns a trial wall thickness into a copy of the initial pipe
 * whose steel value is the wall area times steel density. The wall grows outward from a fixed
 * inner diameter, so a thicker trial wall also widens the pipe.
 */
namespace lib.Results
{
    using System;
    using System.Runtime.CompilerServices;
    using lib.enums;
    using lib.Interfaces;
    using lib.pipe;

    public class IterationSettingsPipeSteelWt : IIterationSettings
    {
        private readonly PipeData _initialPipe;
        private readonly double _lowerSearchBoundary;
        private readonly double _upperSearchBoundary;
        private readonly double _lowerPermitted;
        private readonly double _upperPermitted;
        private readonly SolverMethod _method;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationSettingsPipeSteelWt(PipeData initialPipe)
        {
            _initialPipe = initialPipe;
            // The wall thickness is searched, and permitted, from a tenth to ten times the initial
            // one.
            _lowerSearchBoundary = initialPipe.SteelWallThickness / 10;
            // Example: a 0.02 wall gives bounds of 0.002 and 0.2. A zero initial wall collapses
            // both bounds to 0.
            _upperSearchBoundary = initialPipe.SteelWallThickness * 10;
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
        /// The initial pipe with a steel wall param thick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICrossSection Ws(double param)
        {
            // Only the inner diameter is held fixed; the outer diameter follows from param.
            var di = _initialPipe.SteelInnerDiameter;
            // Example: di 0.3, param 0.02, density 7850 give π/4·(0.34² − 0.3²)·7850 =
            // π/4·0.0256·7850 ≈ 157.8.
            return _initialPipe.DeepCopyWithNewSteelWt(
                _initialPipe.SteelDensity * Math.PI / 4 * ((di + 2 * param) * (di + 2 * param) - di * di));
        }
    }
}
