/*
 * Holds the sea state of one direction and derives wave quantities from it. The constructor stores
 * the inputs and turns the line angle and the wave direction into a relative angle of 0 to 180
 * degrees. It sets the zeroth moment Hs²/16 only when the peakedness parameter is positive. Uw is
 * built from Hs, Tp and depth; Tu feeds Tau, Tau feeds Tn, and Tmax combines Tau, Tn and Cg().
 * UwMax repeats Uw with Tmax in place of Tp, and KcDesignWave scales Uw by Tp over π times a
 * diameter.
 */
using System;
using System.Runtime.CompilerServices;

namespace lib.metOcean.wave
{
    public partial class WaveDataSingleDir
    {
        private readonly double _hs;
        private readonly double _tp;
        /// <summary>
        /// Stays 0 unless the peakedness parameter is positive.
        /// </summary>
        private readonly double _m0;
        private readonly double _m2;
        private readonly double _alpha;
        private readonly double _rd;
        private readonly double _waterDepth;
        private readonly double _stormDuration;
        private readonly double _angleVsNorth;
        private readonly double _lineAngle;
        private readonly double _spreadingParameter;

        public double AngleVsNorth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _angleVsNorth;
        }

        private double RelativeAngle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _alpha;
        }

        public double PeakednessParameter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _rd;
        }

        public double HsInput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _hs;
        }

        public double TpInput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _tp;
        }

        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaveDataSingleDir(double hs, double tp, double angleVsNorth, double lineAngle, double waterDepth, double spreadingParameter,
            double peakednessParameter, double stormDuration)
        {
            _hs = hs;
            _tp = tp;
            _angleVsNorth = angleVsNorth;
            _lineAngle = lineAngle;
            _waterDepth = waterDepth;
            _spreadingParameter = spreadingParameter;
            // Example: line angle 350 against wave direction 10 becomes −10, which gives 20
            // degrees rather than 340.
            _alpha = MetOceanLib.FirstQuadrantRelativeAngle(_lineAngle, _angleVsNorth);
            _rd = peakednessParameter;
            _stormDuration = stormDuration; // stormDuration in input file is hours..
            if (_rd > 0) { _m0 = _hs * _hs / 16; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Uw() { return Constants.Rho / (Constants.Rho - 1) * Constants.Kw * Math.Pow(_hs, 2) / (_tp * Math.Sqrt(_waterDepth)); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Tau() { return 2 * Math.PI * Tu(); }
        /// <summary>
        /// Math.Log is the natural log, so 0.2·ln 10 ≈ 0.46; Tp = 8, Hs = 4 and depth 20 give
        /// 2·(0.2 + 0.46)² ≈ 0.87.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Tu() { return (_tp / 4) * Math.Pow((_hs / _waterDepth) + 0.2 * Math.Log(10), 2); }
        /// <summary>
        /// Equals 5π²·Tu, since Tau is 2π·Tu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double Tn() { return 2 * Math.PI * (5.0 / 4.0) * Tau(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Tmax() { return 0.5 * (Tau() + Tn() + Math.Sqrt(Math.Pow(Tau(), 2) + Math.Pow(Tn(), 2) + 8 * Math.Pow(Math.PI * _hs / Cg(), 2))); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double UwMax() { return Constants.Rho / (Constants.Rho - 1) * Constants.Kw * Math.Pow(_hs, 2) / (Tmax() * Math.Sqrt(_waterDepth)); }
        /// <summary>
        /// outerDiameter must be non-zero, as it divides the product of Tp and Uw.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double KcDesignWave(double outerDiameter) { return _tp * Uw() / (Math.PI * outerDiameter); }
    }
}
