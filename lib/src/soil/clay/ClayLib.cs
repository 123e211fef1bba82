/*
 * Computes clay soil quantities: the initial penetration from the undrained shear strength, the
 * lateral and vertical load-reduction factors, and the passive breakout resistance. Penetration is
 * the common input. Both reductions and the breakout force add the user-given extra penetration
 * ratio to the computed initial ratio. The total reductions then multiply in the trench factors
 * from the trench model. The breakout force takes its penetration from the heaviest pipe with zero
 * lift, while its contact force and κc use the current weight and lift.
 */
namespace lib.soil.clay
{
    using System;
    using System.Runtime.CompilerServices;

    public static class ClayLib
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double InitialPenetrationRatioClay(
            double undrainedShearStrength,
            double diameter,
            double totalSubmergedWeight,
            double submergedWeightPipe,
            double liftForce)
        {
            // A section whose submerged weight is zero or less rests on the seabed without penetrating it.
            if (submergedWeightPipe <= 0)
                return 0;
            // zpi/D = 0.0071 (G^0.3/κc)^3.2 + 0.062 (G^0.3/κc)^0.7 (DNV-RP-F109, 3.4.5)
            var ratio = Math.Pow(Gc(undrainedShearStrength, diameter, totalSubmergedWeight), 0.3) /
                        Kappa_c(undrainedShearStrength, diameter, submergedWeightPipe, liftForce);
            // Example: if G^0.3/κc is 1, the ratio is 0.0071 + 0.062 = 0.0691. If it is 2, the
            // ratio is about 0.065 + 0.101 = 0.166, because the first term grows much faster than
            // the second.
            return 0.0071 * Math.Pow(ratio, 3.2) + 0.062 * Math.Pow(ratio, 0.7);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Gc(double undrainedShearStrength, double diameter, double totalSubmergedWeight)
        {
            // Example: a shear strength of 5, a diameter of 0.5 and a unit weight of 10 give Gc =
            // 5 / 5 = 1.
            return undrainedShearStrength / (diameter * totalSubmergedWeight);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Kappa_c(
            double shearStrength,
            double diameter,
            double submergedWeightPipe,
            double liftForce)
        {
            // Example: a shear strength of 5 and a diameter of 0.5 with weight 3 and lift 0.5 give
            // a contact force of 2.5 and κc = 2.5 / 2.5 = 1. More lift lowers the contact force
            // and so raises κc.
            return shearStrength * diameter / SoilLib.ContactForce(submergedWeightPipe, liftForce);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double TotalLateralLoadReduction(
            double undrainedShearStrength,
            double diameter,
            double totalSubmergedUnitWeight,
            double submergedWeightPipe,
            double liftForce,
            double trenchWallAngle,
            double trenchDepth,
            double userDefinedPenetration)
        {
            // The penetration and trench factors multiply. For example, a penetration factor of
            // 0.6 with a trench factor of 0.8 gives 0.48.
            return LateralPenetrationReduction(undrainedShearStrength, diameter, totalSubmergedUnitWeight,
                       submergedWeightPipe, liftForce, userDefinedPenetration) *
                   TrenchLoadReductionModel.LateralTrenchingReduction(trenchWallAngle, trenchDepth, diameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double LateralPenetrationReduction(
            double undrainedShearStrength,
            double diameter,
            double totalSubmergedUnitWeight,
            double submergedWeightPipe,
            double liftForce,
            double userDefinedPenetration)
        {
            // r_pen,y = 1 - 1.4 zp/D, at least 0.3 (DNV-RP-F109, 3.5.3)
            var penetration = InitialPenetrationRatioClay(undrainedShearStrength, diameter, totalSubmergedUnitWeight,
                                  submergedWeightPipe, liftForce) +
                              SoilLib.UserDefinedAdditionalInitialPenetrationRatio(userDefinedPenetration, diameter);
            // Example: a total penetration ratio of 0.2 gives 1 - 0.28 = 0.72. A ratio of 0.6
            // gives 1 - 0.84 = 0.16, which is raised to the floor of 0.3.
            return Math.Max(1 - 1.4 * penetration, 0.3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double TotalVerticalLoadReduction(
            double permeableReduction,
            double undrainedShearStrength,
            double diameter,
            double totalSubmergedUnitWeight,
            double submergedWeightPipe,
            double liftForce,
            double trenchWallAngle,
            double trenchDepth,
            double userDefinedPenetration)
        {
            // Three factors multiply. permeableReduction is used as the caller gives it, so a
            // value of 1 leaves the product to the penetration and trench factors.
            return permeableReduction *
                   VerticalPenetrationReduction(undrainedShearStrength, diameter, totalSubmergedUnitWeight,
                       submergedWeightPipe, liftForce, userDefinedPenetration) *
                   TrenchLoadReductionModel.VerticalTrenchingReduction(trenchWallAngle, trenchDepth, diameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double VerticalPenetrationReduction(
            double shearStrength,
            double diameter,
            double totalSubmergedUnitWeight,
            double submergedWeightPipe,
            double liftForce,
            double userDefinedPenetration)
        {
            // r_pen,z = 1 - 1.3 (zp/D - 0.1), between 0 and 1 (DNV-RP-F109, 3.5.3)
            var penetration = InitialPenetrationRatioClay(shearStrength, diameter, totalSubmergedUnitWeight,
                                  submergedWeightPipe, liftForce) +
                              SoilLib.UserDefinedAdditionalInitialPenetrationRatio(userDefinedPenetration, diameter);
            // Example: a ratio of 0.05 gives 1.065, clamped to 1. A ratio of 0.5 gives 0.48. A
            // ratio of 0.9 gives -0.04, clamped to 0.
            return Math.Clamp(1 - 1.3 * (penetration - 0.1), 0, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double BreakoutResistance(
            double shearStrength,
            double diameter,
            double totalSubmergedUnitWeight,
            double submergedWeightPipeMax,
            double userDefinedPenetration)
        {
            // Shorthand for the heaviest pipe with no lift: the current weight is taken as the
            // maximum weight and the lift as zero.
            return BreakoutResistance(shearStrength, diameter, totalSubmergedUnitWeight, submergedWeightPipeMax,
                userDefinedPenetration, submergedWeightPipeMax, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double BreakoutResistance(
            double clayShearStrength,
            double diameter,
            double totalSubmergedUnitWeight,
            double submergedWeightPipeMax,
            double userDefinedPenetration,
            double submergedWeightPipe,
            double hydrodynamicLiftForce)
        {
            // FR = FC 4.1 κc / G^0.39 (zp/D)^1.31, with FC = Ws - FZ and the penetration of the
            // heaviest pipe (DNV-RP-F109, 3.4.6)
            var penetration = InitialPenetrationRatioClay(clayShearStrength, diameter, totalSubmergedUnitWeight,
                                  submergedWeightPipeMax, 0) +
                              SoilLib.UserDefinedAdditionalInitialPenetrationRatio(userDefinedPenetration, diameter);
            // κc already divides by the contact force, so the contact force times κc equals shear
            // strength times diameter. The current weight and lift therefore cancel out of this
            // product whenever the contact force is nonzero, and the result depends on them only
            // through that cancellation.
            return SoilLib.ContactForce(submergedWeightPipe, hydrodynamicLiftForce) * 4.1 *
                   Kappa_c(clayShearStrength, diameter, submergedWeightPipe, hydrodynamicLiftForce) /
                   Math.Pow(Gc(clayShearStrength, diameter, totalSubmergedUnitWeight), 0.39) *
                   Math.Pow(penetration, 1.31);
        }
    }
}
