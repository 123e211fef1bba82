/*
 * Interpolates the four clay coefficients C1, C2, C3 and Kb for any gc from six clay tables, each
 * tabulated at one fixed gc value. Get first picks the two neighbouring tables that bracket gc. It
 * then lets each of those two tables interpolate in (m, n). Finally it blends the two results
 * linearly in gc and returns them as a MinimumWeight.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using lib.database.minimumWeight;
using Newtonsoft.Json;


namespace lib.database
{
    public static class Coefficients
    {
        /// <summary>
        /// Must stay ascending and match AllClays entry for entry, because the index that Get finds
        /// here also selects the tables in AllClays.
        /// </summary>
        private static readonly List<double> GcCoefficients = new() { 0.0556, 0.111, 0.222, 0.556, 1.11, 2.78 };

        private static readonly List<Clay> AllClays = new()
        {
            ClayDatabase.Gc00556,
            ClayDatabase.Gc0111,
            ClayDatabase.Gc0222,
            ClayDatabase.Gc0556,
            ClayDatabase.Gc1110,
            ClayDatabase.Gc2780
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MinimumWeight Get(double m, double n, double gc)
        {
            var index = 0;
            // The loop stops at index 4 (Count - 2), so index + 1 always stays in range. For gc =
            // 0.3 the index moves to 1 (0.3 > 0.111) and then to 2 (0.3 > 0.222), and stops
            // because 0.3 <= 0.556, so the pair 0.222/0.556 is used. A gc below 0.0556 keeps the
            // first pair and a gc above 2.78 keeps the last pair, so out-of-range values are
            // extrapolated.
            while (index < GcCoefficients.Count - 2 && gc > GcCoefficients[index + 1])
            {
                index++;
            }

            // Takes the two tables at positions index and index + 1, in the same order as gcLow
            // and gcHigh.
            var clayArray = AllClays.Skip(count: index).Take(count: 2).ToArray();
            var gcLow = GcCoefficients[index];
            var gcHigh = GcCoefficients[index + 1];

            var c1 = clayArray.Select(selector: x => x.GetC1(m, n)).ToArray();
            var c2 = clayArray.Select(selector: x => x.GetC2(m, n)).ToArray();
            var c3 = clayArray.Select(selector: x => x.GetC3(m, n)).ToArray();
            var kb = clayArray.Select(selector: x => x.GetKb(m, n)).ToArray();

            // Straight line through (gcLow, low value) and (gcHigh, high value). At gc = gcLow the
            // second term is zero and the low table's value comes back unchanged. At gc = gcHigh
            // the result equals the high table's value.
            var c1Result = ((c1[0] - c1[1]) / (gcLow - gcHigh)) * (gc - gcLow) +
                           c1[0];
            var c2Result = ((c2[0] - c2[1]) / (gcLow - gcHigh)) * (gc - gcLow) +
                           c2[0];
            var c3Result = ((c3[0] - c3[1]) / (gcLow - gcHigh)) * (gc - gcLow) +
                           c3[0];
            var kbResult = ((kb[0] - kb[1]) / (gcLow - gcHigh)) * (gc - gcLow) +
                           kb[0];

            return new MinimumWeight(c1: c1Result, c2: c2Result, c3: c3Result, kb: kbResult);
        }
    }
}
