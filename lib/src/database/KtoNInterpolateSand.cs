/*
 * Estimates the sand C coefficient at any k by straight-line interpolation between two sand
 * tables, each read at (m, n).
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using lib.database.minimumWeight;
using lib.exceptions;
using Newtonsoft.Json;


namespace lib.database
{
    public static class KtoNInterpolateSand
    {
        /// <summary>
        /// Grid points in k: SandStable is treated as the value at k = 5 and SandL10 as the value
        /// at k = 10.
        /// </summary>
        private static readonly List<double> KCoefficients = new() { 5, 10 };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double Cinterpolate(double m, double n, double k)
        {
            var coefficients = KCoefficients.ToArray();

            var dlfTable1 = SandDatabase.SandStable.GetC(m, n);
            var dlfTable2 = SandDatabase.SandL10.GetC(m, n);

            var dlfTable = new[] { dlfTable1, dlfTable2 };
            // k = 5 returns SandStable's C, k = 10 returns SandL10's C, and k = 7.5 returns their
            // average. A k outside 5 to 10 is extrapolated along the same line.
            return ((dlfTable[0] - dlfTable[1]) / (coefficients[0] - coefficients[1])) * (k - coefficients[0]) +
                   dlfTable[0];
        }
    }
}
