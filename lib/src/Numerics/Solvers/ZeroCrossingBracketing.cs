using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace lib.Numerics.Solvers
{
    public static class ZeroCrossingBracketing
    {
        /// <summary>
        /// Evaluated lazily, so f runs only as far as the caller enumerates. A subdivisions value
        /// of zero makes delta infinite, and the loop then yields nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEnumerable<(double xLower, double xHigher)> FindIntervalsWithin(
            Func<double, double> f,
            double lowerBound,
            double upperBound,
            int subdivisions
        )
        {
            var interval = upperBound - lowerBound;
            double delta = interval / subdivisions;

            // First point
            var x0 = lowerBound;

            var fx0 = f(x0);

            for (var i = 1; i <= subdivisions; i++)
            {
                // The last step ends on upperBound itself, so floating-point drift cannot push it
                // past the bound and drop the final subinterval.
                var x1 = i == subdivisions ? upperBound : x0 + delta;

                if (x1 > upperBound) break; // Abort iteration

                var fx1 = f(x1);

                // Using <= also counts points where f is exactly zero. A root that falls on a grid
                // point is reported in both neighbouring intervals.
                if (fx0 * fx1 <= 0)
                    yield return (xLower: x0, xHigher: x1);
                x0 = x1; // previous x = new x
                fx0 = fx1; // previous function value = new function value
            }
        }

    }
}
