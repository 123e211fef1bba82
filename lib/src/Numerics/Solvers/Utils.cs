/*
 * Supports root finding: one method scans the iteration settings' search range for sign changes
 * and returns the first bracketing interval, and the other turns the size of a root estimate into
 * a count of decimals for a wanted number of significant digits.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lib.Results;

namespace lib.Numerics.Solvers
{
    public static class Utils
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryFindSearchInterval(Func<double, double> fxWs, IIterationSettings iterationSettings, int subDiv, out (double xLower, double xHigher) searchInterval)
        {
            var zcb = new List<(double xLower, double xHigher)>();
            var zcbEnum = ZeroCrossingBracketing.FindIntervalsWithin(
                fxWs, iterationSettings.LowerSearchBoundary, iterationSettings.UpperSearchBoundary, subDiv);

            // All intervals are collected before the first is taken, so f runs at every grid
            // point. Each upper end is clamped to the upper search boundary.
            foreach (var (xLower, xHigher) in zcbEnum)
            {
                zcb.Add((xLower, Math.Min(iterationSettings.UpperSearchBoundary,
                    xHigher)));
            }

            if (zcb.Count == 0)
            {
                searchInterval = (0, 0);
                return false; // diverged
            }

            searchInterval = zcb[0];
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int NumberOfDecimalsRequired(double rootEstimate, int significantDigitsRequired)
        {
            // Example: estimate 250 with 4 digits gives log10 2.398, plus 0.5 is 2.898, which
            // truncates to 2, so 4 − 2 = 2 decimals.
            return significantDigitsRequired - (int)(Math.Log10(Math.Abs(rootEstimate)) + 0.5);
        }

    }
}
