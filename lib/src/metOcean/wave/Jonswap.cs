/*
 * Gives a JONSWAP spectral density at one angular frequency from Hs and Tp. The result is a
 * constant over ω⁵, times the enhancement factor raised to a Gaussian exponent centred on the
 * peak, times an exponential fall-off in (ωp/ω)⁴. The enhancement factor is the constructor value,
 * or it is derived from Hs and Tp when that value is zero.
 */
using System;
using System.Runtime.CompilerServices;

namespace lib.metOcean.wave
{
    public class Jonswap
    {
        private readonly double _gammaUserInput;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Jonswap(double gammaUserInput)
        {
            _gammaUserInput = gammaUserInput;
        }

        /// <summary>
        /// omegaX must be non-zero because of the fifth power and the peak ratio. Gamma is raised to
        /// the Beta exponent, so it enhances the spectrum about the peak only.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Density(double hs, double tp, double omegaX)
            => PhillipsConstant(hs, tp) / Math.Pow(omegaX, 5)
               * Math.Pow(PeakEnhancementFactor(hs, tp), Beta(tp, omegaX))
               * Math.Exp(-5.0 / 4.0 *
                          Math.Pow(SpectralPeakFrequency(tp) / omegaX, 4));

        /// <summary>
        /// With γ = 1 the log term vanishes and the factor is 1; γ = 3.3 gives 1 − 0.287·1.194 ≈
        /// 0.657.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double PhillipsConstant(double hs, double tp)
            => Phi(hs, tp)
               * (1 - 0.287 * Math.Log(PeakEnhancementFactor(hs, tp)))
               * Math.Pow(SpectralPeakFrequency(tp), 4.0);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double SpectralPeakFrequency(double tp) => 2.0 * Math.PI / tp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Phi(double hs, double tp)
            => Math.Pow(2.0 * Math.PI, 4.0) * Math.Pow(hs / tp, 2.0);

        /// <summary>
        /// Example with Tp = 10 and ω = 0.7: ωs ≈ 0.628 and σ = 0.09, so the exponent is
        /// exp(−0.0051/0.0064) ≈ 0.45; at ω = ωs it is 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Beta(double tp, double omegaX)
            => Math.Exp(-Math.Pow(omegaX - OmegaS(tp, omegaX), 2) /
                        (2.0 * Math.Pow(SpectralWidthParam(tp, omegaX) * OmegaS(tp, omegaX), 2)));

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double OmegaS(double tp, double omegaX) => 2.0 * Math.PI / tp;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double PeakEnhancementFactor(double hs, double tp) => _gammaUserInput == 0
            ? CalcPeakEnhancementFactor(hs, tp)
            : _gammaUserInput;

        /// <summary>
        /// Hs below 3.6 always gives 5. For Hs = 4 and Tp = 6, Tp/√Hs = 3 ≤ 3.6, so the result is 5
        /// + 0.6/1.17 ≈ 5.51; Tp = 8 gives 4 and exp(5.75 − 4.6) ≈ 3.16.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalcPeakEnhancementFactor(double hs, double tp) => hs < 3.6
            ? 5
            : tp / Math.Sqrt(hs) <= 3.6
                ? 5 - 1 / 1.17 * (tp / Math.Sqrt(hs) - 3.6)
                : Math.Exp(5.75 - 1.15 * tp / Math.Sqrt(hs));


        /// <summary>
        /// The width is 0.07 at or below the peak frequency and 0.09 above it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double SpectralWidthParam(double tp, double omegaX)
            => omegaX <= OmegaS(tp, omegaX)
                ? 0.07
                : 0.09;
    }
}
