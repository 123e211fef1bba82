using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lib.enums;
using lib.Numerics.Solvers;
using lib.Results;
using lib.soil;
using Brent = MathNet.Numerics.RootFinding.Brent;

namespace lib.generalizedStability.IterationCrossSection
{
    /// <summary>
    /// Finds the trial value whose error is zero: the search range is scanned for the first sign
    /// change, which is then refined with Brent's or the secant method.
    /// </summary>
    public static class Solver
    {
        private const int Subdivisions = 20;
        private const double Accuracy = 1e-8;
        private const int MaxIterations = 100;

        /// <summary>
        /// Every evaluation of func is recorded in steps, which become the chain; the chain has
        /// converged when a root was found inside the range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IterationChain Solve(Func<double, IterationError> func, double upperThresh, double lowerThresh,
            List<IterationStep> steps, SolverMethod method)
        {
            double F(double x) => func(x).Value;
            var converged = false;
            foreach (var (xLower, xHigher) in ZeroCrossingBracketing.FindIntervalsWithin(F, lowerThresh, upperThresh, Subdivisions))
            {
                converged = method == SolverMethod.Secant
                    ? SecantMethod.TryFindRoot(F, xLower, xHigher, lowerThresh, upperThresh, Accuracy, MaxIterations, out _)
                    : Brent.TryFindRoot(F, xLower, xHigher, Accuracy, MaxIterations, out _);
                break;
            }

            return new IterationChain(steps, converged);
        }
    }

    /// <summary>
    /// The record of one evaluation: the trial value, its step number, the method and job case,
    /// and, once evaluated, the directions and the error.
    /// </summary>
    public class Cost
    {
        public double IterationParamGuess { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public int Step { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public SolverMethod Method { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public string JobCase { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double CurrentDirection { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }
        public double WaveDirection { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }
        public IterationError Error { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }
        public double IterationParam { [MethodImpl(MethodImplOptions.NoInlining)] get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Cost(double iterationParamGuess, int step, SolverMethod method, string jobCase)
        {
            IterationParamGuess = iterationParamGuess;
            Step = step;
            Method = method;
            JobCase = jobCase;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PopulateOutputParameters(double cDirT, double wDirT, IterationError error, double iterationParam)
        {
            CurrentDirection = cDirT;
            WaveDirection = wDirT;
            Error = error;
            IterationParam = iterationParam;
        }
    }

    /// <summary>
    /// The soil constants used for every direction of a sizing.
    /// </summary>
    public class SoilConstantsMultiDir
    {
        public SoilConstants Soil { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SoilConstantsMultiDir(SoilConstants soil)
        {
            Soil = soil;
        }
    }
}
