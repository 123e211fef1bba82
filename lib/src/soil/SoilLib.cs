/*
 * Shared helpers for the sand and clay soil models: the seabed contact force, which is submerged
 * weight minus lift, and a user-given extra penetration expressed as a fraction of the diameter.
 */
namespace lib.soil
{
    using System.Runtime.CompilerServices;

    public static class SoilLib
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ContactForce(double submergedWeightPipe, double liftForce)
        {
            return submergedWeightPipe - liftForce;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double UserDefinedAdditionalInitialPenetrationRatio(
            double userDefinedPenetration,
            double diameter)
        {
            return userDefinedPenetration / diameter;
        }
    }
}
