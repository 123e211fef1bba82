/*
 * Computes the lateral and vertical load-reduction factors a trench gives a pipe. Both public
 * methods pass their formula as a delegate to one dispatcher, which returns 1 for a shallow wall
 * or no trench, caps the wall angle, and only then runs the formula. The formulas cap the relative
 * depth at one diameter, so the factor falls from 1 as the wall gets steeper and the trench
 * deeper, up to those caps. The soil models multiply these factors into their penetration
 * reductions.
 */
namespace lib.soil
{
    using System;
    using System.Runtime.CompilerServices;

    public static class TrenchLoadReductionModel
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double LateralTrenchingReduction(
            double trenchWallAngle,
            double trenchDepth,
            double diameter)
        {
            // The formula goes through the shared dispatcher so the angle and depth guards always
            // run before it.
            return LoadReductionFromTrench(Lateral, trenchWallAngle, trenchDepth, diameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double VerticalTrenchingReduction(
            double trenchWallAngle,
            double trenchDepth,
            double diameter)
        {
            return LoadReductionFromTrench(Vertical, trenchWallAngle, trenchDepth, diameter);
        }

        /// <summary>
        /// Example: a 45° wall in a trench one diameter deep gives 1 - 0.18 × 40^0.25 ≈ 1 - 0.18 ×
        /// 2.515 ≈ 0.547.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Lateral(double trenchWallAngle, double trenchDepth, double diameter)
        {
            // r_tr,y = 1 - 0.18 (θ - 5)^0.25 (zt/D)^0.42 (DNV-RP-F109, 3.5.3)
            return 1 - 0.18 * Math.Pow(trenchWallAngle - 5, 0.25) *
                Math.Pow(GetRelativeTrenchDepth(trenchDepth, diameter, "lateral"), 0.42);
        }

        /// <summary>
        /// Example: a 45° wall in a trench one diameter deep gives 1 - 0.14 × 40^0.43 ≈ 1 - 0.14 ×
        /// 4.885 ≈ 0.316.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Vertical(double trenchWallAngle, double trenchDepth, double diameter)
        {
            // r_tr,z = 1 - 0.14 (θ - 5)^0.43 (zt/D)^0.46 (DNV-RP-F109, 3.5.3)
            return 1 - 0.14 * Math.Pow(trenchWallAngle - 5, 0.43) *
                Math.Pow(GetRelativeTrenchDepth(trenchDepth, diameter, "vertical"), 0.46);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double LoadReductionFromTrench(
            Func<double, double, double, double> reductionFunction,
            double trenchWallAngle,
            double trenchDepth,
            double diameter)
        {
            // A wall of 5° or less, or no trench, reduces nothing; walls steeper than 45° count as
            // 45°.
            if (trenchWallAngle <= 5 || trenchDepth <= 0)
                return 1;
            // Example: a 60° wall in a trench two diameters deep is evaluated as 45° with a
            // relative depth of 1, giving about 0.547 laterally and 0.316 vertically.
            return reductionFunction(Math.Min(trenchWallAngle, 45), trenchDepth, diameter);
        }

        /// <summary>
        /// Example: a trench 0.3 deep on a pipe of diameter 0.6 gives 0.5, and a trench 1.2 deep
        /// gives the cap of 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double GetRelativeTrenchDepth(double trenchDepth, double diameter, string direction)
        {
            // The reductions hold for trenches up to one diameter deep, the same in either direction.
            return Math.Min(trenchDepth / diameter, 1);
        }
    }
}
