namespace lib
{
    /// <summary>
    /// Numerical settings of the calculations.
    /// </summary>
    public static class CalculationParameters
    {
        /// <summary>
        /// Length tolerance in metres added to or taken from iteration limits.
        /// </summary>
        public const double Tolerance = 1e-6;
    }
}
