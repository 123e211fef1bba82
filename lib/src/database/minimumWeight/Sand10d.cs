/*
 * Wraps TableInterpolatorFast for the 10D sand table. The constructor hands the grids to the base
 * class unchanged, and GetC turns an (m, k) query into the base GetValue lookup.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lib.interpolators;
using Newtonsoft.Json;


namespace lib.database.minimumWeight
{
    /// <summary>
    /// Two-axis table lookup in (m, k) for the 10D sand case.
    /// </summary>
    public class Sand10d : TableInterpolatorFast
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Sand10d(IReadOnlyList<double> xCoordinates, IReadOnlyList<double> yCoordinates, double[,] zValues,
            bool serializable)
            : base(xCoordinates, yCoordinates, zValues, serializable)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetC(double m, double k)
        {
            // m is read along the first axis (xCoordinates) and k along the second (yCoordinates),
            // so the argument order must match the grid layout.
            return GetValue(coordinate1: m, coordinate2: k);
        }
    }
}
