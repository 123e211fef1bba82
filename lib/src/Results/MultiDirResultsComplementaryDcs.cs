/*
 * Pairs the per-direction results of two design condition sets and, at construction, decides which
 * of the two governs by comparing the required submerged weight of each set's critical direction.
 * The array constructor wraps two raw result arrays as complementary-case single-set results and
 * passes them to the main constructor, so both paths choose the critical combination the same way.
 * All four fields are readonly and set once, so the roles cannot change after construction.
 */
namespace lib.Results
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Holds multi-direction results for two complementary design condition sets, together with a
    /// critical and a less critical combination.
    /// </summary>
    public class MultiDirResultsComplementaryDcs
    {
        private readonly MultiDirResultsSingleDc _combinationA;
        private readonly MultiDirResultsSingleDc _combinationB;
        private readonly MultiDirResultsSingleDc _criticalCombination;
        private readonly MultiDirResultsSingleDc _lessCriticalCombination;

        /// <summary>
        /// The critical combination is the one whose critical direction requires the larger
        /// submerged weight; A wins a tie.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiDirResultsComplementaryDcs(MultiDirResultsSingleDc combinationA, MultiDirResultsSingleDc combinationB)
        {
            _combinationA = combinationA;
            _combinationB = combinationB;
            // The comparison is strict. For example, if B's critical direction requires 130 and
            // A's requires 120, bGoverns is true, so B becomes critical and A less critical.
            var bGoverns = combinationB.CriticalDirection.WsRequiredCrit.SubmergedWeightRequired >
                           combinationA.CriticalDirection.WsRequiredCrit.SubmergedWeightRequired;
            // Both assignments read the same flag with the branches swapped, so each input takes
            // exactly one of the two roles.
            _criticalCombination = bGoverns ? combinationB : combinationA;
            _lessCriticalCombination = bGoverns ? combinationA : combinationB;
        }

        /// <summary>
        /// Both arrays are tagged with the complementary job case. The first becomes combination A
        /// and the second combination B, so on a tie the results in resultsDc1 are treated as
        /// critical.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiDirResultsComplementaryDcs(SingleDirResults[] resultsDc1, SingleDirResults[] resultsDc2)
            : this(new MultiDirResultsSingleDc(enums.JobCases.Complementary, resultsDc1),
                new MultiDirResultsSingleDc(enums.JobCases.Complementary, resultsDc2))
        {
        }

        public MultiDirResultsSingleDc CombinationA
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _combinationA;
            }
        }

        public MultiDirResultsSingleDc CombinationB
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _combinationB;
            }
        }

        public MultiDirResultsSingleDc CriticalCombination
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _criticalCombination;
            }
        }

        public MultiDirResultsSingleDc LessCriticalCombination
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _lessCriticalCombination;
            }
        }
    }
}
