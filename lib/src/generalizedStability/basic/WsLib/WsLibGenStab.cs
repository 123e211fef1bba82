using System;
using System.Runtime.CompilerServices;
using lib.database;
using lib.database.minimumWeight;
using lib.exceptions;
using lib.interpolators;
using Newtonsoft.Json;


namespace lib.generalizedStability.basic.WsLib
{
    /// <summary>
    /// Selects a coefficient to calculate the significant weight parameter.
    /// </summary>
    /// <remarks>
    /// Extracts the coefficients from the pipeline library and returns the
    /// coefficient selected. Returns Hermite spline interpolated value based on the
    /// operational ratios if the pipeline library does not have exact value for the coefficient.
    /// </remarks>

    // ReSharper disable InconsistentNaming
    public static class WsLibGenStab
    {
        /// <param name="m">Ratio of submerged unit weight between zero projection 
        /// and 0.5D projection levels (γsc0/γsc(0.5D)).</param>
        /// <param name="k">MMinimum shear strength at the stable diameters (τmin).</param>
        /// <param name="n">Ratios of shear strength of intact clay(undrained shear strength).</param>
        /// <param name="gc">Nondimensional ratio between the average intact undrained shear strength and the wedge depth at stability (τav/γsct).</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SignificantWeightParameter_05D_Clay(double m, double k, double n, double gc)
        {
            // The range is checked before lookup. Coefficients.Get would otherwise extrapolate
            // below 0.0556 and beyond 2.78.
            EvaluateGcLimitsFor05DClay(gc);

            var coefficients = Coefficients.Get(m, n, gc);

            // The formula is L = (C1 + C2·k)·k^C3·Kb. For example, C1=0.9, C2=-0.01, C3=-0.2, k=2
            // and Kb=1.1 give (0.88)·2^-0.2·1.1 ≈ 0.843.
            return (coefficients.C1 + coefficients.C2 * k) * Math.Pow(k, coefficients.C3) * coefficients.Kb;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void EvaluateGcLimitsFor05DClay(double gc)
        {
            // The bounds match the first and last entries of GcCoefficients, so any accepted gc
            // lies inside the table span.
            if (gc is < 0.0556 or > 2.78)
            {
                throw new ModelInputOutsideValidRangeException(
                    $"DLF_Gen_Stab_XS_v1_6_0_DV045_01003 For the interpolation of the C-coefficients, May. In case of internal lateral stability, g_c = \\tau_av/\\tau_t must be in the range 0.0556 to 2.78;, with the current value at {gc}.");
            }
        }

        /// <summary>
        /// Selects a coefficient to calculate the displacement criterion
        /// using the 10D guideline for pipelines on sand.
        /// </summary>
        /// <remark>
        /// The coefficient selected is based on tabulated results (MELVENIX PR-303, chapter 6.2.5).
        /// Returns Hermite spline interpolated value based on the operational ratios if
        /// the pipeline library does not have exact value for the coefficient.
        /// </remark>
        ///<param name="m">Ratio of submerged unit weight between zero projection 
        /// and 0.5D projection levels (γsc0/γsc(0.5D)).</param>
        /// <param name="k">Minimum shear strength at the stable diameters (τmin).</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double SignificantWeightParameter_10D_Sand(double m, double k)
        {
            // The lookup uses m and k as the two table coordinates.
            var cCoefficient = SandDatabase.SandL10.GetC(m, k);

            // The factor 1 leaves the value unchanged. With C=2 and k=2 the result is
            // (2.794+2.553)·2^-0.42 ≈ 5.347·0.747 ≈ 3.99.
            return (1.397 * cCoefficient + 2.5 + 0.053) * Math.Pow(k, -0.42) * 1;
        }


        /// <summary>
        /// Selects a coefficient to calculate the displacement criterion
        /// using the 10D guideline for pipelines on clay.
        /// </summary>
        /// <remarks>
        /// The coefficient selected is dependent on the:
        /// <list type="bullets">
        /// <item>
        /// <term>strength ratio</term>
        /// <description>N_c = τav/τur</description>
        /// </item>
        /// <item>
        ///  <term>operational ratio</term>
        /// <description>m = γs0/γs(0.5D)</description>
        /// </item>
        /// </list>
        /// Returns Hermite splie interpolated value based on the operational ratios if
        /// the pipeline library does not have exact value for the coeffecient.
        /// </remarks>
        ///<param name="m">Ratio of submerged unit weight between zero projection 
        /// and 0.5D projection levels (γsc0/γsc(0.5D)).</param>
        /// <param name="k">Minimum shear strength at the stable diameters (τmin).</param>
        /// <param name="n">Ratios of shear strength of intact clay(undrained shear strength).</param>
        /// <param name="gc">Nondimensional ratio between the average intact undrained shear strength and the wedge depth at stability (τav/γsct).</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double SignificantWeightParameter_10D_Clay(double m, double k, double n, double gc)
        {
            // This is the same gc range check as the 0.5D clay case. The two only differ in the
            // message id.
            EvaluateGcLimitsFor10DClay(gc);

            var coefficients = Coefficients.Get(m, n, gc);

            // Unlike the 0.5D form, the Kb coefficient is not applied here.
            return (5.0856 * coefficients.C1 + 6.78 + 1.704 * coefficients.C2) * Math.Pow(k, coefficients.C3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void EvaluateGcLimitsFor10DClay(double gc)
        {
            // The bounds must track GcCoefficients in Coefficients. Changing one without the other
            // lets extrapolated values through.
            if (gc is < 0.0556 or > 2.78)
            {
                throw new ModelInputOutsideValidRangeException(
                    $"DLF_Gen_Stab_XS_v1_6_0_DV045_01006 For the interpolation of the C-coefficients, May. In case of internal lateral stability, g_c = \\tau_av/\\tau_t must be in the range 0.0556 to 2.78;, with the current value at {gc}.");
            }
        }


        /// <returns>
        /// g(k) = φLS * LS(k)
        /// </returns>
        /// <param name="m">Ratio of submerged unit weight between zero projection 
        /// and 0.5D projection levels (γsc0/γsc(0.5D)).</param>
        /// <param name="k">Minimum shear strength at the -stable diameters (τmin).</param>
        /// <param name="n">Ratios of shear strength of intact clay(undrained shear strength)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double SignificantWeightParameter_05D_Sand(double m, double k, double n)
        {
            // Small k, at or below 0.03158, switches to the low-k table, which is indexed by (m,
            // n) rather than (m, k).
            var cCoefficient = k <= 0.03158
                ? SandDatabase.SandStableLowK.GetC(m, n)
                : SandDatabase.SandStable.GetC(m, k);


            // The result is linear in the table value. For example, C=3 gives 2.9608·3 + 3.441 ≈
            // 12.32.
            return 2.9608 * cCoefficient + 3.37 + 0.071;
        }

        /// <summary>
        /// Calculates significant weight parameter for the GenStab intermediate step
        /// in between Zero movement criterion and 10D guideline.
        /// </summary>
        /// <remarks>
        /// This method calculates the intermediate significant weight parameter
        /// using interpolation between Lstable and fs_10D * L10
        /// as described in Section 16.3.4 / Eq 16.7 (MELVENIX-ST-F109).
        /// </remarks>
        /// <param name="lStable">Significant weight parameter at stability (Lstable)</param>
        /// <param name="l10">Significant weight parameter according to 10D guideline (L10)</param>
        /// <param name="tau">Interpolation level (τ), to be ≥ 1.0.</param>
        /// <param name="tauT">The lower bound at ts to calculate the interpolation.</param>
        /// <param name="displacementCriterion">Allowable lateral displacement expressed as a ratio of the outside diameter.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double SignificantWeightParameter_GenStabIntermediate(
            double lStable, double l10, double tau, double tauT, double displacementCriterion)
        {
            // At tau = tauT the second term vanishes and the result is
            // lStable/displacementCriterion; at tau = 10 it is l10. Each unit of tau away from
            // tauT shifts it by (l10 - lStable/displacementCriterion)/(10 - tauT).
            return lStable / displacementCriterion +
                   (l10 - lStable / displacementCriterion) *
                   (tau - tauT) / (10 - tauT);
        }
    }
}
