using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using MathNet.Numerics.Interpolation;

namespace lib.interpolators
{
    /// <summary>
    /// Interpolates a table z(x, y) with monotone cubic Hermite splines (PCHIP): one spline along y
    /// for every x line, built once, then one along x through their values.
    /// </summary>
    /// <remarks>
    /// Rows of zValues follow x and columns follow y. A table written with one row per y line (as
    /// many rows as y coordinates, not as x coordinates) is read that way, from its first x.Count
    /// columns. Each axis is sorted together with its values. A coordinate outside the table is
    /// held at the table's edge.
    /// </remarks>
    public class TableInterpolatorFast
    {
        private readonly IInterpolation[] _alongY;

        public double[] XCoordinates { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public double[] YCoordinates { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The table as z[ix, iy] over the sorted coordinates.
        /// </summary>
        public double[,] ZValues { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public bool Serializable { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableInterpolatorFast(IReadOnlyList<double> xCoordinates, IReadOnlyList<double> yCoordinates,
            double[,] zValues, bool serializable)
        {
            int nx = xCoordinates.Count, ny = yCoordinates.Count;
            bool rowsFollowX = zValues.GetLength(0) == nx && zValues.GetLength(1) >= ny;
            if (!rowsFollowX && !(zValues.GetLength(0) == ny && zValues.GetLength(1) >= nx))
                throw new ArgumentException($"A {zValues.GetLength(0)}x{zValues.GetLength(1)} table does not fit {nx} x and {ny} y coordinates.");

            var xOrder = Enumerable.Range(0, nx).OrderBy(i => xCoordinates[i]).ToArray();
            var yOrder = Enumerable.Range(0, ny).OrderBy(j => yCoordinates[j]).ToArray();
            XCoordinates = xOrder.Select(i => xCoordinates[i]).ToArray();
            YCoordinates = yOrder.Select(j => yCoordinates[j]).ToArray();
            ZValues = new double[nx, ny];
            for (var i = 0; i < nx; i++)
                for (var j = 0; j < ny; j++)
                    ZValues[i, j] = rowsFollowX ? zValues[xOrder[i], yOrder[j]] : zValues[yOrder[j], xOrder[i]];

            _alongY = Enumerable.Range(0, nx)
                .Select(i => (IInterpolation)CubicSpline.InterpolatePchipSorted(YCoordinates,
                    Enumerable.Range(0, ny).Select(j => ZValues[i, j]).ToArray()))
                .ToArray();
            Serializable = serializable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double GetValue(double coordinate1, double coordinate2)
        {
            var x = Math.Clamp(coordinate1, XCoordinates[0], XCoordinates[^1]);
            var y = Math.Clamp(coordinate2, YCoordinates[0], YCoordinates[^1]);
            var alongX = _alongY.Select(spline => spline.Interpolate(y)).ToArray();
            return CubicSpline.InterpolatePchipSorted(XCoordinates, alongX).Interpolate(x);
        }
    }
}
