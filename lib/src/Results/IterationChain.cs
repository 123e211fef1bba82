/*
 * Records one search run as its ordered trial steps and a flag saying whether it converged. On
 * convergence, the constructor picks the step whose calculated submerged weight lies closest to
 * the required one and keeps that weight. Otherwise the step is null and the weight is NaN. The
 * getters only return what the constructor stored.
 */
namespace lib.Results
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public class IterationChain
    {
        private readonly bool _converged;
        private readonly int _nsteps;
        private readonly double _submergedWeight;
        private readonly List<IterationStep> _iterations;
        private readonly IterationStep _convergedStep;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationChain(List<IterationStep> iterationResults, bool converged)
        {
            _iterations = iterationResults;
            _converged = converged;
            // The count is fixed here, but the list is kept by reference. Steps added to it later
            // show up in Iterations but not in Nsteps.
            _nsteps = iterationResults.Count;
            // The converged step is the trial closest to the required weight.
            _convergedStep = converged
                ? iterationResults.MinBy(x => System.Math.Abs(x.WsCalculated - x.WsRequired))
                : null;
            // NaN marks a chain with no converged step. It also results when converged is true but
            // the list is empty, because MinBy then returns null.
            _submergedWeight = _convergedStep?.WsCalculated ?? double.NaN;
        }

        public bool Converged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _converged;
            }
        }

        public int Nsteps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _nsteps;
            }
        }

        public double SubmergedWeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _submergedWeight;
            }
        }

        public List<IterationStep> Iterations
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _iterations;
            }
        }

        public IterationStep ConvergedStep
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _convergedStep;
            }
        }
    }
}
