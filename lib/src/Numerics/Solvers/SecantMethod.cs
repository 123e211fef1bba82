using System;
using System.Runtime.CompilerServices;

namespace lib.Numerics.Solvers
{
    /* SECANT ROOT-FINDING
     *
     * First you need to identify some search interval.
     * Either some you know to likely contain the root (i.e. lowerBound & upperBound)
     * Or, you bracket the root using a finer "scanning" search pattern.
     */
    public static class SecantMethod
    {
        /// <summary>
        /// Returns false with root 0 when the guesses do not bracket a sign change, when the
        /// iteration count reaches maxIterations, when the estimate leaves [lowerBound,
        /// upperBound], or when the secant slope vanishes. Only convergence gives true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryFindRoot(
            Func<double, double> f,
            double guess, double secondGuess,
            double lowerBound, double upperBound,
            double accuracy, int maxIterations,
            out double root)
        {
            // Initialize values.
            var xNm1 = guess; // estimate from previous iteration
            var xNm2 = secondGuess; // estimate from the iteration prior to the previous
            var xN = 0.0; // new estimate
            var counter = 0; // iteration number
            var err = 1.0; // actual accuracy of the estimate

            // Both guesses must bracket a sign change; a product of exactly zero, where one guess
            // is already a root, still passes.
            if (f(xNm1) * f(xNm2) > 0.0)
            {
                root = 0;
                return false;
            }

            // If accuracy is 1 or more the loop never runs and the first guess is returned
            // unchanged as the root.
            root = xNm1;

            // Start iterating.
            while (err > accuracy)
            {
                // Increment iteration counter .
                if (counter >= maxIterations)
                {
                    root = 0;// Solution did not converge within limit. 
                    return false;
                }
                counter++;

                // Stop if estimate is outside of [ax,bx] interval.
                if ((xNm1 < lowerBound) || (xNm1 > upperBound))
                {
                    root = 0; // Out of range
                    return false;
                }


                //Calc value at current and previous estimates.
                var fxNm1 = f(xNm1);
                // Both values are evaluated again on every pass, so f is called twice per
                // iteration.
                var fxNm2 = f(xNm2);

                //Stop if denominator is too small.
                if (Math.Abs(fxNm1 - fxNm2) < Constants.tol)
                {
                    root = 0;
                    return false;
                }

                //Ok, get next estimate.
                xN = xNm1 - fxNm1 * (xNm1 - xNm2) / (fxNm1 - fxNm2);

                // For next round:
                err = Math.Abs(1 - xN / xNm1);
                xNm2 = xNm1; // n-2 becomes n-1
                xNm1 = xN; // n-1 becomes n

                root = xN; // Root = xN.
            }
            return true;
        }
    }
}
