/*
 * Immutable carrier for the clay coefficients C1, C2, C3 and Kb. Coefficients.Get fills it, and
 * the clay significant-weight formulas read it.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;

namespace lib.database
{
    public readonly struct MinimumWeight
    {
        public double C1 { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double C2 { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double C3 { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double Kb { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Stores the four values exactly as given; no checks are applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MinimumWeight(double c1, double c2, double c3, double kb)
        {
            C1 = c1;
            C2 = c2;
            C3 = c3;
            Kb = kb;
        }
    }
}
