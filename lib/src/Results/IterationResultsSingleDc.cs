/*
 * Holds, for one design condition set, an iteration chain per direction and singles out the
 * governing one. Governing ranks chains by the Param of their converged step, and a chain that did
 * not converge counts as infinitely large. The complementary-set pairing reuses Governing. The
 * second constructor folds a collection of per-set chain arrays into one governing chain per
 * direction index. It takes the direction count from the first entry, so the collection must be
 * non-empty and every entry at least that long; it leaves Dcs null. ToMultiDirResultsSingleDc
 * turns the chains into stability results.
 */
namespace lib.Results
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using lib.metOcean;

    public class IterationResultsSingleDc
    {
        private readonly List<IterationChain> _perDirection;
        private readonly DesignConditionSet _dcs;
        private readonly IterationChain _criticalDirection;
        private readonly int _criticalDirectionIndex;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationResultsSingleDc(
            List<IterationChain> perDirection,
            DesignConditionSet dcs)
        {
            _perDirection = perDirection;
            _dcs = dcs;
            _criticalDirection = Governing(perDirection);
            // IterationChain does not override Equals, so IndexOf finds the governing chain by
            // reference. On an empty list, Governing yields null and the index is -1.
            _criticalDirectionIndex = perDirection.IndexOf(_criticalDirection);
        }

        /// <summary>
        /// For every direction, the governing chain of the design condition sets in the collection;
        /// iterationLimit is the number of sets it holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationResultsSingleDc(IterationChainCollection dcResult, int iterationLimit)
            : this(Enumerable.Range(0, dcResult[0].Length).Select(i => Governing(dcResult.Select(c => c[i]))).ToList(),
                null)
        {
            // Set after the chained constructor has run. The first constructor leaves it at 0.
            IterationLimit = iterationLimit;
        }

        public int IterationLimit { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// The chain that needs the largest parameter; a chain that did not converge governs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IterationChain Governing(IEnumerable<IterationChain> chains)
        {
            // Example: Params 0.04 and 0.07 plus one unconverged chain; the unconverged one scores
            // +∞ and governs. With all chains converged, 0.07 governs, and of equal Params the
            // first wins.
            return chains.MaxBy(c => c.Converged ? c.ConvergedStep.Param : double.PositiveInfinity);
        }

        public List<IterationChain> PerDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _perDirection;
            }
        }

        public DesignConditionSet Dcs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _dcs;
            }
        }

        public IterationChain CriticalDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _criticalDirection;
            }
        }

        public int CriticalDirectionIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _criticalDirectionIndex;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiDirResultsSingleDc ToMultiDirResultsSingleDc()
        {
            // A chain that did not converge gives the results of its last trial.
            return new MultiDirResultsSingleDc(
                _perDirection.Select(c => (c.ConvergedStep ?? c.Iterations.Last()).StabilityResults).ToList(), _dcs);
        }
    }
}
