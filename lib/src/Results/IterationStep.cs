/*
 * Captures one trial of the search: the parameter tried, the cross-section built from it, the
 * stability results for that cross-section and the step number. The constructor reads the
 * calculated submerged weight from the cross-section and the required one from the critical
 * required-weight result. Both are therefore frozen at construction. IterationChain compares the
 * two to pick its converged step, and IterationResultsSingleDc ranks chains by Param.
 */
namespace lib.Results
{
    using System.Runtime.CompilerServices;
    using lib.Interfaces;
    using lib.generalizedStability.IterationCrossSection;

    public class IterationStep
    {
        private readonly int _step;
        private readonly SingleDirResults _stabilityResults;
        private readonly ICrossSection _xSectionGuess;
        private readonly double _wsCalculated;
        private readonly double _wsRequired;
        private readonly double _param;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationStep(
            SingleDirResults stabilityResults,
            ICrossSection xSectionGuess,
            double param,
            int step)
        {
            _stabilityResults = stabilityResults;
            _xSectionGuess = xSectionGuess;
            _param = param;
            _step = step;
            // Both weights are read once, here. A null cross-section or null results object throws
            // at this point rather than later.
            _wsCalculated = xSectionGuess.SubmergedWeight;
            // The required weight comes from the critical entry only. Other required weights
            // within the results play no part in convergence.
            _wsRequired = stabilityResults.WsRequiredCrit.SubmergedWeightRequired;
        }

        /// <summary>
        /// The step of one evaluation recorded by the solver.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationStep(Cost step)
            : this(step.Error.StabilityResults, step.Error.XSection, step.IterationParam, step.Step)
        {
        }

        public int Step
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Stored exactly as given; nothing here checks that step numbers are ordered or
                // unique.
                return _step;
            }
        }

        public SingleDirResults StabilityResults
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _stabilityResults;
            }
        }

        public ICrossSection XSectionGuess
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _xSectionGuess;
            }
        }

        public double WsCalculated
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _wsCalculated;
            }
        }

        public double WsRequired
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _wsRequired;
            }
        }

        public double Param
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The raw search value, such as a thickness or a density, depending on the
                // settings class that made the cross-section.
                return _param;
            }
        }
    }
}
