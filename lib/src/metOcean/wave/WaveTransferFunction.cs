using System;
using System.Runtime.CompilerServices;

namespace lib.metOcean.wave
{
    public class WaveTransferFunction
    {
        private readonly double _waterDepth;

        // Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WaveTransferFunction(double waterDepth)
        {
            _waterDepth = waterDepth;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public double LegacyGomega(double omegaX) => Math.Pow(Math.PI, 2.0) / Math.Pow(2.0, 4.0) *
                                                     Math.Pow(omegaX, 4.0) / Math.Pow(9.81, 2.0) *
                                                     Math.Pow(
                                                         1 /
                                                         Math.Sinh(WaveNumber(omegaX) *
                                                                             _waterDepth),
                                                         2.0);

        /// <summary>
        /// The wave number is in 1/m, so k·d is dimensionless. The ratio tends to 1 in deep water
        /// and to 0 as the depth approaches zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public double Gomega(double omegaX) { return Math.Tanh(WaveNumber(omegaX) * _waterDepth); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal double WaveNumber(double omegaX)
        {
            var frequency = omegaX / (2 * Math.PI);
            var g = 9.81;
            // This is the deep-water k·h, ω²h/g.
            var kh0 = 4 * Math.Pow(Math.PI, 2) * Math.Pow(frequency, 2) * _waterDepth / g;
            var error = 0.0001;
            var i = 0;
            var divergeLimit = 5;
            // THE USE OF NEWTON'S SOLUTION FOR THIS EQUATION IS NOT HOMOGENOUS ACROSS DWARF WATER DEPTHS.
            // Newton's method will struggle and come close to division by 0 - so we avoid the division altogether by changing the function.
            var solvers = new Numerics.Solvers.NSolvers.Newton_Raphson_Solver();
            // Solves kh·tanh(kh) = kh0 for kh, and the result is divided by depth to give k.
            var specialFunction = new Numerics.Solvers.NSolvers.SolverFunction() { FunctionHandle = kh => { return kh * Math.Tanh(kh) - kh0; } };
            var derivativeFunction = new Numerics.Solvers.NSolvers.SolverFunction()
            {
                FunctionHandle = (kh =>
                { return Math.Tanh(kh) + kh * 1 / Math.Pow(Math.Cosh(kh), 2); })
            };
            // The start is sqrt(kh0) when kh0 is below 5, and kh0 otherwise. At most 5 Newton
            // steps are allowed.
            return solvers.solveNumerically(initialValue: kh0 < 5 ? Math.Sqrt(kh0) : kh0,
                tolerance: error,
                maxIterations: divergeLimit,
                f: specialFunction,
                fPrime: derivativeFunction) / _waterDepth; // Four significant digits accuracy..
        }
    }
}
