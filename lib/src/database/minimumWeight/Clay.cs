/*
 * Wraps four two-dimensional lookup tables (C1, C2, C3 and Kb) that belong to one clay case.
 * Coefficients holds six such cases and queries two of them at a time. Each getter passes m as the
 * first coordinate and n as the second to its own table and returns the interpolated value. All
 * four tables are built on the same coordinate list, so they share one grid.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lib.interpolators;
using Newtonsoft.Json;


namespace lib.database.minimumWeight
{
    /// <summary>
    /// One instance per tabulated gc value; after construction the tables are only read.
    /// </summary>
    public class Clay
    {
        private readonly TableInterpolatorFast _c1;
        private readonly TableInterpolatorFast _c2;
        private readonly TableInterpolatorFast _c3;
        private readonly TableInterpolatorFast _kb;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Clay(double[,] c1, double[,] c2, double[,] c3, double[,] kb, List<double> mCoordinates)
        {
            // The same mCoordinates list is given for both axes, so n is looked up on the m grid,
            // and each zValues array is read against that one list in both directions.
            _c1 = new TableInterpolatorFast(
                xCoordinates: mCoordinates, yCoordinates: mCoordinates, zValues: c1, serializable: true);

            _c2 = new TableInterpolatorFast(
                xCoordinates: mCoordinates, yCoordinates: mCoordinates, zValues: c2, serializable: true);

            _c3 = new TableInterpolatorFast(
                xCoordinates: mCoordinates, yCoordinates: mCoordinates, zValues: c3, serializable: true);

            _kb = new TableInterpolatorFast(
                xCoordinates: mCoordinates,
                yCoordinates: mCoordinates,
                zValues: kb,
                serializable: true);
        }

        /// <summary>
        /// Reads C1 at (m, n); Coefficients then blends the results of two instances in gc.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetC1(double m, double n)
        {
            return _c1.GetValue(coordinate1: m, coordinate2: n);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetC2(double m, double n)
        {
            return _c2.GetValue(coordinate1: m, coordinate2: n);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetC3(double m, double n)
        {
            return _c3.GetValue(coordinate1: m, coordinate2: n);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetKb(double m, double n)
        {
            return _kb.GetValue(coordinate1: m, coordinate2: n);
        }
    }
}
