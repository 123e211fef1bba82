/*
 * Computes the required submerged weight on clay. It first reduces the soil to gc = D / (2 · Su /
 * dry unit weight). Each call normalises the current and wave loads by tu, forms the ratio m, and
 * gets the stable and 10D significant-weight parameters. It picks one of them, or the
 * interpolation between them, according to tau, and converts the choice to a weight.
 */
using System.Runtime.CompilerServices;
using lib.generalizedStability.Results;
using lib.generalizedStability.basic.WsLib;
using Newtonsoft.Json;


namespace lib.generalizedStability.basic.SubmergedWeightCalculators
{
    public class WsRequiredClayGenStab : IWsRequiredCalculatorGenStab
    {
        private readonly double _outerDiameter;
        private readonly double _fluidDensityExternal;
        private readonly double _lateralDisplacementRatioCriterion;
        private readonly double _designStormReference;
        /// <summary>
        /// Fixed at construction; the clay formulas reject values outside 0.0556 to 2.78.
        /// </summary>
        private readonly double _gc;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WsRequiredClayGenStab(double outerDiameter,
            double undrainedShearStrength,
            double dryUnitSoilWeight,
            double fluidDensityExternal,
            double lateralDisplacementRatioCriterion)
        {
            _outerDiameter = outerDiameter;
            _fluidDensityExternal = fluidDensityExternal;
            _lateralDisplacementRatioCriterion = lateralDisplacementRatioCriterion;

            // Undrained shear strength divided by dry unit weight, so this has units of length.
            _designStormReference = undrainedShearStrength / dryUnitSoilWeight;
            // With Su = 5000 and dry unit weight = 10000 the reference is 0.5, so D = 0.5 gives gc
            // = 0.5 / (2 · 0.5) = 0.5.
            _gc = outerDiameter / (2 * _designStormReference);
        }


        /// <param name="uc">Submerged current unit weight in N/m3</param>
        /// <param name="uw">Submerged wave unit weight in N/m3</param>
        /// <param name="tu">Undrained sheear strength</param>
        /// <param name="tau">Mobilization ratio (between 1 and 10)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WsResultsGenStab SubmergedWeightRequired(double uc, double uw, double tu, double tau)
        {
            // A ratio of 0.5 gives k = 2; a ratio of zero gives an infinite k.
            double k = 1 / _lateralDisplacementRatioCriterion;

            // Normalized operational current unit weight
            double uCut = uc / tu;
            // Normalising both loads by tu makes m dimensionless. With uCut = 0.2 and uWut = 0.4,
            // m = 1.4 / 1.2 ≈ 1.167.
            double uWut = uw / tu;

            //Operational ratio between zero and max current
            var m = (1 + uWut) / (1 + uCut);

            // n is passed as 1/gc, and gc is range-checked in the call, so a bad gc throws here
            // before tau is considered.
            var l10 = WsLibGenStab.SignificantWeightParameter_10D_Clay(
                m: m, k: k, n: 1 / _gc, gc: _gc);

            // Uses the same m, k, n and gc as the 10D value, so both parameters describe the same
            // state.
            var lStable = WsLibGenStab.SignificantWeightParameter_05D_Clay(
                m: m, k: k, n: 1 / _gc, gc: _gc);


            // Computed on every call, even when tau selects another branch. tauT is fixed at 1.
            var criterionLIntermediate = WsLibGenStab.SignificantWeightParameter_GenStabIntermediate(
                lStable, l10, tau: tau, tauT: 1, displacementCriterion: _lateralDisplacementRatioCriterion);

            // Below 1 the stable value is scaled by 1/criterion; from 1 up to 10 the interpolation
            // is used; at 10 or above l10 is used. The interpolation equals lStable/criterion at
            // tau = 1 and l10 at tau = 10, so the choice is continuous. A NaN tau matches neither
            // range and falls through to l10.
            var l = tau switch
            {
                < 1.0 => lStable / _lateralDisplacementRatioCriterion,
                >= 1.0 and < 10 => criterionLIntermediate,
                _ => l10
            };

            // With uCut = 0.2, uWut = 0.4 and l = 2: ws = 1.2 / (0.8 · 2) = 0.75. If uWut = 1 +
            // uCut, the divisor is zero.
            var ws = (1 + uCut) / ((1 + uCut - uWut) * l);

            // Hydrodynamic coefficients are left null; only the clay result records tau as the
            // mobilisation factor.
            return new WsResultsGenStab(
                ws: ws,
                outerDiameter: _outerDiameter,
                fluidDensityExternal: _fluidDensityExternal,
                cy: null,
                cz: null,
                hydrodynamicCoefficients: null,
                mobilizationFactorClay: tau);
        }
    }
}
