using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using lib.absoluteStability.basic;
using lib.database.peakLoad;
using lib.generalizedStability.basic;
using lib.Interfaces;

namespace lib.plots
{
    /// <summary>
    /// Thrown when a plot value is too large to be a number: the required weight does not stay
    /// finite.
    /// </summary>
    public class NumberTooLargeException : exceptions.StableLinesException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NumberTooLargeException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// The significant weight parameter L = Ws / (½ ρw D U²) a line needs at one K and M.
    /// </summary>
    public class MinSlopes
    {
        public double L { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MinSlopes(double l)
        {
            L = l;
        }

        /// <summary>
        /// L of a required weight in kg/m under the oscillation U.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static MinSlopes Of(double requiredWeight, double fluidDensityExternal, double outerDiameter, double u)
        {
            var l = requiredWeight * 9.81 / (0.5 * fluidDensityExternal * outerDiameter * u * u);
            if (double.IsInfinity(l))
                throw new NumberTooLargeException($"The weight parameter is not finite for U = {u}.");
            return new MinSlopes(l);
        }
    }

    /// <summary>
    /// Absolute stability: L from the required weight at K = U T/D and M = V/U, T being the peak
    /// period.
    /// </summary>
    public static class OnBottomStability
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MinSlopes MinSlopesOnBottom(IWsRequiredCalculatorAbStab wsRequiredCalculator, double peakPeriod,
            double outerDiameter, double k, double m, double solidFraction, double fluidDensityExternal,
            double directionalSpreadingFactor, bool blCorrection)
        {
            return MinSlopes.Of(wsRequiredCalculator.SubmergedWeightRequired(peakPeriod, m, k).SubmergedWeightRequired,
                fluidDensityExternal, outerDiameter, k * outerDiameter / peakPeriod);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<MinSlopes> MinSlopesOnBottom(IWsRequiredCalculatorAbStab wsRequiredCalculator,
            double peakPeriod, double outerDiameter, List<double> kList, double m, double fluidDensityExternal)
        {
            return kList.Select(k => MinSlopesOnBottom(wsRequiredCalculator, peakPeriod, outerDiameter, k, m, 0,
                fluidDensityExternal, 1, false)).ToList();
        }
    }

    /// <summary>
    /// Generalized stability: L from the required weight for the allowed displacement, with the
    /// wave velocity U = K D/Tu and the current V = M U.
    /// </summary>
    public static class GeneralizedOnBottomStability
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MinSlopes MinLengthOnBottomUniformAllowableMovement(IWsRequiredCalculatorGenStab wsRequiredCalculator,
            double outerDiameter, double k, double m, double solidFraction, double fluidDensityExternal,
            double directionalSpreadingFactor, double lateralDisplacement, double initialPenetration,
            double submergedWeight, double submergedWeightWaterFilled, double tu, double tau, bool blCorrection)
        {
            var u = k * outerDiameter / tu;
            return MinSlopes.Of(wsRequiredCalculator.SubmergedWeightRequired(m * u, u, tu, tau).SubmergedWeightRequired,
                fluidDensityExternal, outerDiameter, u);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<MinSlopes> MinSlopesOnBottomUniformAllowableMovement(
            IWsRequiredCalculatorGenStab wsRequiredCalculator, double outerDiameter, List<double> kList, double m,
            double fluidDensityExternal, double tu, double tau)
        {
            return kList.Select(k => MinLengthOnBottomUniformAllowableMovement(wsRequiredCalculator, outerDiameter, k, m, 0,
                fluidDensityExternal, 1, 0, 0, 0, 0, tu, tau, false)).ToList();
        }
    }

    /// <summary>
    /// Where the plots start in M: the first and last M of the peak-load tables.
    /// </summary>
    public static class MStartVals
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static (double m1, double m2) LvsKc(ICrossSection crossSection) =>
            (PeakLoadDatabase.Cy.XCoordinates[0], PeakLoadDatabase.Cy.XCoordinates[^1]);
    }

    /// <summary>
    /// Where the plots start in K: the first and last K of the peak-load tables.
    /// </summary>
    public static class KStartVals
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static (double k1, double k2) Lvsk(ICrossSection crossSection) =>
            (PeakLoadDatabase.Cy.YCoordinates[0], PeakLoadDatabase.Cy.YCoordinates[^1]);
    }

    public static class PlotListExtensions
    {
        /// <summary>
        /// Values from the least to the greatest of the list, step apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<double> SortedLinearSpace(this List<double> values, double step)
        {
            var min = values.Min();
            var count = (int)Math.Floor((values.Max() - min) / step + 1e-9) + 1;
            return Enumerable.Range(0, count).Select(i => min + i * step).ToList();
        }
    }
}
