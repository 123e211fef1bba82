/*
 * Holds two fixed 3-by-3 tables of peak-load coefficients, Cy and Cz. Both tables use the grid 1,
 * 1.4, 1.8 on both axes. Each table is built once by its factory method when the static fields are
 * first initialised.
 */
using System.Runtime.CompilerServices;
using Newtonsoft.Json;


namespace lib.database.peakLoad
{
    public static class PeakLoadDatabase
    {
        /// <summary>
        /// Static initialisers run in textual order, so Cy is built before Cz.
        /// </summary>
        public static PeakLoadCoefficient Cy = GetCy();
        public static PeakLoadCoefficient Cz = GetCz();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PeakLoadCoefficient GetCy()
        {
            // Cy values run from 0.35 to 0.50. Along each row they increase, and down each column
            // they decrease.
            return new PeakLoadCoefficient(
                xCoordinates: new[] { 1, 1.4, 1.8 },
                yCoordinates: new[] { 1, 1.4, 1.8 },
                zValues: new[,]
                {
                    { 0.39, 0.45, 0.50 },
                    { 0.37, 0.42, 0.47 },
                    { 0.35, 0.40, 0.46 }
                },
                serializable: true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PeakLoadCoefficient GetCz()
        {
            // Same grid as Cy; the Cz values run from 0.26 to 0.45.
            return new PeakLoadCoefficient(
                xCoordinates: new[] { 1, 1.4, 1.8 },
                yCoordinates: new[] { 1, 1.4, 1.8 },
                zValues: new[,]
                {
                    { 0.30, 0.40, 0.45 },
                    { 0.27, 0.36, 0.41 },
                    { 0.26, 0.32, 0.40 }
                }, serializable: true);
        }
    }
}
