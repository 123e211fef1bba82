using lib.soil;

namespace CommonApi.Calculators
{
    /// <summary>
    /// Each method takes a context and leaves it unchanged, so calling any of them has no effect.
    /// </summary>
    public static class SoilDataBuilders
    {
        /// <summary>
        /// Temporary method to extend the static methods ClayAbStab used in Build.cs
        /// </summary>
        public static void ClayAbStab(ContextBase context)
        {
        }

        /// <summary>
        /// Temporary method to extend the static methods SandAbStab used in Build.cs
        /// </summary>
        public static void SandAbStab(ContextBase context)
        {
        }

        /// <summary>
        /// Temporary method to extend the static methods CoulombAbStab used in Build.cs
        /// </summary>
        public static void CoulombAbStab(ContextBase context)
        {
        }

        /// <summary>
        /// Temporary method to extend the static methods RockAbStab used in Build.cs
        /// </summary>
        public static void RockAbStab(ContextBase context)
        {
        }

        /// <summary>
        /// Temporary method to extend the static methods ClayGenStab used in Build.cs
        /// </summary>
        public static void ClayGenStab(ContextBase context)
        {
        }

        /// <summary>
        /// Temporary method to extend the static methods SandGenStab used in Build.cs
        /// </summary>
        public static void SandGenStab(ContextBase context)
        {
        }
    }

    /// <summary>
    /// Has no members.
    /// </summary>
    internal class SoilDataBuildersYEAH
    {
    }
}
