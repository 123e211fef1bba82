/*
 * Computes sand soil quantities: the initial penetration from the soil parameter κs, the lateral
 * and vertical load-reduction factors, and the passive breakout resistance. As in the clay model,
 * each reduction adds the user-given extra penetration ratio to the initial ratio, and the totals
 * multiply in the trench factors. The breakout force takes its penetration from the heaviest pipe
 * with no lift, but its contact force and κs come from the current weight and lift.
 */
namespace lib.soil.sand
{
    using System;
    using System.Runtime.CompilerServices;

    public static class SandLib
    {
        /// <summary>
        /// Example: κs of 1 gives 0.037 and κs of 10 gives about 0.0079. A smaller κs, from a
        /// heavier pipe or lighter soil, therefore means deeper initial penetration.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double InitialPenetrationRatioSand(
            double diameter,
            double submergedWeightUnitSoil,
            double maxSubmergedWeightPipe,
            double liftForce)
        {
            // A section whose submerged weight is zero or less rests on the seabed without penetrating it.
            if (maxSubmergedWeightPipe <= 0)
                return 0;
            // zpi/D = 0.037 κs^-0.67 (DNV-RP-F109, 3.4.5)
            return 0.037 * Math.Pow(Kappa_s(submergedWeightUnitSoil, diameter, maxSubmergedWeightPipe, liftForce), -0.67);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Kappa_s(
            double submergedUnitWeightSoil,
            double diameter,
            double submergedWeightPipe,
            double liftForce)
        {
            // Converts weight and lift into a contact force and delegates, so penetration and
            // breakout share one κs formula.
            return Kappa_s(submergedUnitWeightSoil, diameter, SoilLib.ContactForce(submergedWeightPipe, liftForce));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double Kappa_s(double submergedUnitWeightSoil, double diameter, double contactForce)
        {
            // κs = γ' D² / FC. For example, a soil unit weight of 8, a diameter of 0.5 and a
            // contact force of 0.4 give 8 × 0.25 / 0.4 = 5.
            return submergedUnitWeightSoil * diameter * diameter / contactForce;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double TotalLateralLoadReduction(
            double diameter,
            double submergedUnitWeightSoil,
            double submergedWeightPipe,
            double liftForce,
            double trenchWallAngle,
            double trenchDepth,
            double userDefinedPenetration)
        {
            // The penetration and trench factors multiply, each being 1 when there is nothing to
            // reduce.
            return LateralPenetrationReduction(diameter, submergedUnitWeightSoil, submergedWeightPipe, liftForce,
                       userDefinedPenetration) *
                   TrenchLoadReductionModel.LateralTrenchingReduction(trenchWallAngle, trenchDepth, diameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double LateralPenetrationReduction(
            double diameter,
            double submergedUnitWeightSoil,
            double submergedWeightPipe,
            double liftForce,
            double userDefinedPenetration)
        {
            // r_pen,y = 1 - 1.4 zp/D, at least 0.3 (DNV-RP-F109, 3.5.3)
            var penetration = InitialPenetrationRatioSand(diameter, submergedUnitWeightSoil, submergedWeightPipe, liftForce) +
                              SoilLib.UserDefinedAdditionalInitialPenetrationRatio(userDefinedPenetration, diameter);
            // Example: a total penetration ratio of 0.1 gives 0.86. A ratio of 0.6 gives 0.16,
            // which is raised to the floor of 0.3.
            return Math.Max(1 - 1.4 * penetration, 0.3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double TotalVerticalLoadReduction(
            double permeableReduction,
            double diameter,
            double submergedUnitWeightSoil,
            double submergedWeightPipe,
            double liftForce,
            double trenchWallAngle,
            double trenchDepth,
            double userDefinedPenetration)
        {
            // permeableReduction is used as given and multiplies the penetration and trench
            // factors.
            return permeableReduction *
                   VerticalPenetrationReduction(diameter, submergedUnitWeightSoil, submergedWeightPipe, liftForce,
                       userDefinedPenetration) *
                   TrenchLoadReductionModel.VerticalTrenchingReduction(trenchWallAngle, trenchDepth, diameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static double VerticalPenetrationReduction(
            double diameter,
            double submergedUnitWeightSoil,
            double submergedWeightPipe,
            double liftForce,
            double userDefinedPenetration)
        {
            // r_pen,z = 1 - 1.3 (zp/D - 0.1), between 0 and 1 (DNV-RP-F109, 3.5.3)
            var penetration = InitialPenetrationRatioSand(diameter, submergedUnitWeightSoil, submergedWeightPipe, liftForce) +
                              SoilLib.UserDefinedAdditionalInitialPenetrationRatio(userDefinedPenetration, diameter);
            // Example: zero penetration gives 1.13, clamped to 1. A ratio of 0.3 gives 0.74.
            // Ratios above about 0.87 give 0.
            return Math.Clamp(1 - 1.3 * (penetration - 0.1), 0, 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double BreakoutResistance(
            double diameter,
            double submergedUnitWeightSoil,
            double submergedWeightPipe,
            double submergedWeightMax,
            double hydrodynamicLiftForce,
            double userDefinedPenetration)
        {
            // FR = FC (5 κs - 0.15 κs²) (zp/D)^1.25 for κs up to 26.7 and FC κs (zp/D)^1.25 above,
            // with FC = Ws - FZ and the penetration of the heaviest pipe (DNV-RP-F109, 3.4.6)
            var contactForce = SoilLib.ContactForce(submergedWeightPipe, hydrodynamicLiftForce);
            // κs here uses the current contact force, not the maximum weight used for penetration
            // below.
            var kappa = Kappa_s(submergedUnitWeightSoil, diameter, contactForce);
            // Zero lift with the maximum weight gives the penetration under the heaviest load,
            // which then stays fixed whatever the current lift is.
            var penetration = InitialPenetrationRatioSand(diameter, submergedUnitWeightSoil, submergedWeightMax, 0) +
                              SoilLib.UserDefinedAdditionalInitialPenetrationRatio(userDefinedPenetration, diameter);
            // The two branches nearly meet at the switch: κs of 26.7 gives 133.5 - 106.9 ≈ 26.6.
            // Example: a contact force of 1, κs of 10 and a penetration ratio of 0.1 give 35 ×
            // 0.1^1.25 ≈ 35 × 0.0562 ≈ 1.97. Zero penetration gives zero resistance.
            return contactForce * (kappa <= 26.7 ? 5 * kappa - 0.15 * kappa * kappa : kappa) * Math.Pow(penetration, 1.25);
        }
    }
}
