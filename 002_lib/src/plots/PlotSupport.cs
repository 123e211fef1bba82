using System;
using System.Collections.Generic;
using lib.absoluteStability.basic;
using lib.generalizedStability.basic;
using lib.Interfaces;

namespace lib.plots
{
    /// <summary>
    /// Thrown when a plot value grows past what the table can hold.
    /// </summary>
    public class NumberTooLargeException : exceptions.StableLinesException
    {
        public NumberTooLargeException(string message) : base(message)
        {
        }
    }

    public class MinSlopes
    {
        public double L { get; }

        public MinSlopes(double l)
        {
            L = l;
        }
    }

    public static class OnBottomStability
    {
        public static MinSlopes MinSlopesOnBottom(IWsRequiredCalculatorAbStab wsRequiredCalculator, double peakPeriod,
            double outerDiameter, double k, double m, double solidFraction, double fluidDensityExternal,
            double directionalSpreadingFactor, bool blCorrection) => throw new NotImplementedException();

        public static IEnumerable<MinSlopes> MinSlopesOnBottom(IWsRequiredCalculatorAbStab wsRequiredCalculator,
            double peakPeriod, double outerDiameter, List<double> kList, double m, double fluidDensityExternal)
            => throw new NotImplementedException();
    }

    public static class GeneralizedOnBottomStability
    {
        public static MinSlopes MinLengthOnBottomUniformAllowableMovement(IWsRequiredCalculatorGenStab wsRequiredCalculator,
            double outerDiameter, double k, double m, double solidFraction, double fluidDensityExternal,
            double directionalSpreadingFactor, double lateralDisplacement, double initialPenetration,
            double submergedWeight, double submergedWeightWaterFilled, double tu, double tau, bool blCorrection)
            => throw new NotImplementedException();

        public static IEnumerable<MinSlopes> MinSlopesOnBottomUniformAllowableMovement(
            IWsRequiredCalculatorGenStab wsRequiredCalculator, double outerDiameter, List<double> kList, double m,
            double fluidDensityExternal, double tu, double tau) => throw new NotImplementedException();
    }

    public static class MStartVals
    {
        public static (double m1, double m2) LvsKc(ICrossSection crossSection) => throw new NotImplementedException();
    }

    public static class KStartVals
    {
        public static (double k1, double k2) Lvsk(ICrossSection crossSection) => throw new NotImplementedException();
    }

    public static class PlotListExtensions
    {
        public static List<double> SortedLinearSpace(this List<double> values, double step) => throw new NotImplementedException();
    }
}
