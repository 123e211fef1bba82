namespace lib
{
    /// <summary>
    /// Physical and numerical constants of the library.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// Smallest difference of two function values the root finders divide by.
        /// </summary>
        public const double tol = 1e-12;

        /// <summary>
        /// Sea water density in kg/m³.
        /// </summary>
        public const double Rho = 1025.0;

        /// <summary>
        /// Wave velocity coefficient, √g in √m/s, which makes Uw a velocity.
        /// </summary>
        public static readonly double Kw = System.Math.Sqrt(9.81);
    }
}
