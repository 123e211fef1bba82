/*
 * A lookup table for the sand C coefficient that keeps all the interpolation behaviour of
 * TableInterpolatorFast. GetC(m, n) only forwards to GetValue with m as the first coordinate and n
 * as the second.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lib.interpolators;
using Newtonsoft.Json;


namespace lib.database.minimumWeight
{
    public class SandStableLowK : TableInterpolatorFast
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SandStableLowK(IReadOnlyList<double> xCoordinates, IReadOnlyList<double> yCoordinates, double[,] zValues,
            bool serializable)
            : base(xCoordinates, yCoordinates, zValues, serializable)
        {
        }

        /// <summary>
        /// Same result as GetValue(m, n); provides the GetC name the sand formulas use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetC(double m, double n)
        {
            return GetValue(coordinate1: m, coordinate2: n);
        }
    }
}
