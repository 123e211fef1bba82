/*
 * Pairs the results of two complementary design condition sets and ranks them. The constructor
 * asks IterationResultsSingleDc.Governing which of the two critical direction chains governs. It
 * then files each combination as critical or less critical. ToMultiDirResultsComplementaryDcs
 * converts both combinations and passes them on in A, B order only.
 */
namespace lib.Results
{
    using System.Runtime.CompilerServices;

    public class IterationResultsComplementaryDcs
    {
        private readonly IterationResultsSingleDc _combinationA;
        private readonly IterationResultsSingleDc _combinationB;
        private readonly IterationResultsSingleDc _criticalCombination;
        private readonly IterationResultsSingleDc _lessCriticalCombination;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationResultsComplementaryDcs(IterationResultsSingleDc combinationA, IterationResultsSingleDc combinationB)
        {
            _combinationA = combinationA;
            _combinationB = combinationB;
            // The winner is compared by reference. MaxBy keeps the first of equal keys, so A
            // governs on a tie in Param, when neither chain converged (both score infinity), or
            // when both hold the same chain. Example: Params 0.05 for A and 0.08 for B make B
            // critical.
            var aGoverns = IterationResultsSingleDc.Governing(new[] { combinationA.CriticalDirection, combinationB.CriticalDirection })
                           == combinationA.CriticalDirection;
            _criticalCombination = aGoverns ? combinationA : combinationB;
            _lessCriticalCombination = aGoverns ? combinationB : combinationA;
        }

        public IterationResultsSingleDc CombinationA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _combinationA;
            }
        }

        public IterationResultsSingleDc CombinationB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _combinationB;
            }
        }

        public IterationResultsSingleDc CriticalCombination
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _criticalCombination;
            }
        }

        public IterationResultsSingleDc LessCriticalCombination
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _lessCriticalCombination;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiDirResultsComplementaryDcs ToMultiDirResultsComplementaryDcs()
        {
            // Each call converts both combinations afresh and hands over only A and B. The
            // critical/less critical ranking is not part of what is passed.
            return new MultiDirResultsComplementaryDcs(_combinationA.ToMultiDirResultsSingleDc(),
                _combinationB.ToMultiDirResultsSingleDc());
        }
    }
}
