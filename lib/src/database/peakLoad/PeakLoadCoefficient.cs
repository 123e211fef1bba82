/*
 * Holds the peak-load coefficient grid in a TableInterpolatorFast. The constructor passes the
 * coordinates and values unchanged to the base class, and GetC reads a value at (m, k) through the
 * base GetValue.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lib.interpolators;
using Newtonsoft.Json;



namespace lib.database.peakLoad
{
    /// <summary>
    /// Two-axis table lookup in (m, k).
    /// </summary>
    public class PeakLoadCoefficient : TableInterpolatorFast
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PeakLoadCoefficient(IReadOnlyList<double> xCoordinates, IReadOnlyList<double> yCoordinates, double[,] zValues,
            bool serializable)
            : base(xCoordinates, yCoordinates, zValues, serializable)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetC(double m, double k)
        {
            // m goes to the first coordinate (xCoordinates) and k to the second (yCoordinates).
            return GetValue(coordinate1: m, coordinate2: k);
        }
    }
}
