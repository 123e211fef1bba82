/*
 * Computes the required submerged weight on sand. The current and wave loads are normalised by tu
 * and formed into the ratio m. The stable and 10D significant-weight parameters come from the sand
 * tables, and the stable one uses tu as n. tau selects the stable value, the interpolation between
 * the two, or the 10D value, and the choice is turned into a weight. Unlike the clay calculator,
 * it takes no soil strength data.
 */
using System.Runtime.CompilerServices;
using lib.generalizedStability.Results;
using lib.generalizedStability.basic.WsLib;
using Newtonsoft.Json;



namespace lib.generalizedStability.basic.SubmergedWeightCalculators
{
    /// <summary>
    /// Sand calculator. The lower tau bound of the interpolation is fixed at 1 in the constructor.
    /// </summary>
    public class WsRequiredSandGenStab : IWsRequiredCalculatorGenStab
    {
        private readonly double _outerDiameter;
        private readonly double _fluidDensityExternal;
        private readonly double _lateralDisplacementRatio;
        /// <summary>
        /// The tau at which interpolation starts. The interpolation then equals lStable / ratio at
        /// tau = 1 and l10 at tau = 10.
        /// </summary>
        private readonly int _tauT;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WsRequiredSandGenStab(double outerDiameter, double fluidDensityExternal, double lateralDisplacementRatio)
        {
            _outerDiameter = outerDiameter;
            _fluidDensityExternal = fluidDensityExternal;
            _lateralDisplacementRatio = lateralDisplacementRatio;

            _tauT = 1;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public WsResultsGenStab SubmergedWeightRequired(double uc, double uw, double tu, double tau)
        {
            // A displacement ratio of 0.5 gives k = 2.
            double k = 1 / _lateralDisplacementRatio;

            // Normalized operational current unit weight
            double uCut = uc / tu;
            // uc and uw are both divided by tu, so tu = 0 gives infinite or NaN values.
            double uWut = uw / tu;

            // With uCut = 0.2 and uWut = 0.4, m ≈ 1.167.
            var m = (1 + uWut) / (1 + uCut);

            // Significant weight parameter according to given guidelines
            var lStable = WsLibGenStab.SignificantWeightParameter_05D_Sand(m: m, k: k, n: tu);
            // The 10D value is read from the SandL10 table at (m, k) and scaled by k to the power
            // −0.42.
            var l10 = WsLibGenStab.SignificantWeightParameter_10D_Sand(m: m, k: k);




            // Significant weight parameter using linear interpolation
            var w10 = WsLibGenStab.SignificantWeightParameter_GenStabIntermediate(
                lStable,
                l10,
                tau: tau,
                tauT: _tauT,
                displacementCriterion: _lateralDisplacementRatio);



            // Uses the same thresholds as the clay calculator: below 1 the stable value divided by
            // the ratio, from 1 up to 10 the interpolation, and otherwise l10. NaN also falls
            // through to l10.
            var requiredSubmergedWeight = tau switch
            {
                < 1.0 => lStable / _lateralDisplacementRatio,
                >= 1.0 and < 10.0 => w10,
                _ => l10
            };

            // Same conversion as for clay: with uCut = 0.2, uWut = 0.4 and a parameter of 2, ws =
            // 1.2 / 1.6 = 0.75.
            var ws = (1 + uCut) / ((1 + uCut - uWut) * requiredSubmergedWeight);

            // No mobilisation factor is passed, unlike the clay result.
            return new WsResultsGenStab(
                ws,
                outerDiameter: _outerDiameter,
                fluidDensityExternal: _fluidDensityExternal,
                cy: null,
                cz: null,
                hydrodynamicCoefficients: null);
        }
    }
}
