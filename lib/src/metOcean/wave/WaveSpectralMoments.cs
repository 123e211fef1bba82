/*
 * Computes spectral moments by integrating omega^n times the product of the transfer function's
 * Gomega value and the Jonswap density with Simpson's rule. The constructor fixes one water depth
 * and one gamma setting, and every Moment call reuses both objects.
 */
using System;
using System.Runtime.CompilerServices;
using lib.Numerics.Integrators;

namespace lib.metOcean.wave
{
    public class WaveSpectralMoments
    {
        private readonly WaveTransferFunction _waveTransferFunction;
        private readonly Jonswap _jonswap;

        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaveSpectralMoments(double gammaUserInput, double waterDepth)
        {
            _waveTransferFunction = new WaveTransferFunction(waterDepth);
            _jonswap = new Jonswap(gammaUserInput);
        }

        /// <summary>
        /// Integrates omega^n times the velocity spectrum from ωp/4 to 4(n+1)·ωp over 100 panels.
        /// The lower limit stays above 0, where the Jonswap density divides by zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Moment(int n, double hs, double tp)
        {
            var spectralPeakFrequency = 2 * Math.PI / tp;
            // For n 0 and tp 10, ωp is about 0.628, so the upper limit is about 2.51 and the lower
            // limit about 0.157.
            var upper = spectralPeakFrequency * (n + 1) * 4;
            var lowerBound = spectralPeakFrequency / 4;

            // 100 is already even, so SimpsonWithDelegate keeps it as the panel count.
            return Integrate.SimpsonWithDelegate(omegaX =>
            {
                return Math.Pow(omegaX, n) * WaveVelocitySpectrumPipe(hs, tp, omegaX);
            }, lowerBound, upper, 100);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double WaveVelocitySpectrumPipe(double hs, double tp, double omegaX)
            => _waveTransferFunction.Gomega(omegaX) * _jonswap.Density(hs, tp, omegaX);

    }
}
