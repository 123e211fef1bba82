using System;
using System.Runtime.CompilerServices;
using MathNet.Numerics.RootFinding;

namespace lib.Numerics.Solvers.NSolvers
{
    /// <summary>
    /// A function of one variable handed to the solver.
    /// </summary>
    public class SolverFunction
    {
        public Func<double, double> FunctionHandle { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }

    /// <summary>
    /// Newton-Raphson root finder: MathNet's, started at the given value.
    /// </summary>
    public class Newton_Raphson_Solver
    {
        /// <summary>
        /// Throws MathNet's NonConvergenceException when no root within the tolerance is found in
        /// maxIterations steps.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double solveNumerically(double initialValue, double tolerance, int maxIterations, SolverFunction f, SolverFunction fPrime)
        {
            return NewtonRaphson.FindRootNearGuess(f.FunctionHandle, fPrime.FunctionHandle, initialValue,
                accuracy: tolerance, maxIterations: maxIterations);
        }
    }
}
