using System.Runtime.CompilerServices;
using lib.Results;
using Newtonsoft.Json;



namespace lib.absoluteStability.Results
{
    /// <summary>
    /// Stores submerged weight and drag coeffecients from the absolute stability limit state check.
    /// </summary>
    /// <remark>
    /// The coefficients selected (Cy and Cz) follows the guidelines mentioned in API RP 2RD (section 3.3.1.2)
    /// and `MELVENIX-RP-F109 (C.4.2)`. The peak load factors (λy and λz) are derived from Test series
    /// conducted by CSM <see href="https://onepetro.org/OMAE/proceedings-abstract/OMAE95/All-Days/V2A-1995/V02AT02A006/259031">[ref-1]</see>.
    /// </remark>
    public class WsResultsAbStab : WsResults
    {
        /// <returns>Drag coefficient for in-line flow direction (y-dir)</returns>
        public double Cy { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <returns>Drag coefficient for cross flow direction (z-dir)</returns>
        public double Cz { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Breakout resistance in N/m
        /// </summary>
        public double BreakoutResistance { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Initial penetration in meters
        /// </summary>
        public double InitialPenetration { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <returns>Peak load in Z-direction</returns>
        public double FzPeak { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WsResultsAbStab(double k, double m, double submergedWeightRequired, double cy, double cz,
            double breakoutResistance, double initialPenetration, double fzPeak)
            : base(k, m, submergedWeightRequired)
        {
            Cy = cy;
            Cz = cz;
            BreakoutResistance = breakoutResistance;
            InitialPenetration = initialPenetration;
            FzPeak = fzPeak;
        }
    }
}
