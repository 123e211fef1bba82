using System.Runtime.CompilerServices;
using lib.Results;

namespace lib.generalizedStability.Results
{
    /// <summary>
    /// The generalized-stability required submerged weight: the non-dimensional weight ws found by
    /// the calculator and, as SubmergedWeightRequired, ws times the mass of water the line
    /// displaces per metre (ρext·π/4·D², in kg/m like the cross-section weights). K and M are not
    /// reported by the calculators and are NaN.
    /// </summary>
    public class WsResultsGenStab : WsResults
    {
        public double Ws { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double? Cy { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double? Cz { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double[] HydrodynamicCoefficients { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The mobilization ratio tau the clay calculator was given; NaN for sand.
        /// </summary>
        public double MobilizationFactorClay { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WsResultsGenStab(double ws, double outerDiameter, double fluidDensityExternal, double? cy, double? cz,
            double[] hydrodynamicCoefficients, double mobilizationFactorClay = double.NaN)
            : base(k: double.NaN, m: double.NaN,
                submergedWeightRequired: ws * fluidDensityExternal * System.Math.PI / 4 * outerDiameter * outerDiameter)
        {
            Ws = ws;
            Cy = cy;
            Cz = cz;
            HydrodynamicCoefficients = hydrodynamicCoefficients;
            MobilizationFactorClay = mobilizationFactorClay;
        }
    }
}
