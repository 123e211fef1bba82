using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace lib.Results
{
    /// <summary>
    /// The chains of one or two design condition sets, each set with one chain per direction.
    /// </summary>
    public class IterationChainCollection : List<IterationChain[]>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationChainCollection(IterationChain[] chainCollection)
        {
            Add(chainCollection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationChainCollection(IterationChain[] chainsDcA, IterationChain[] chainsDcB)
        {
            Add(chainsDcA);
            Add(chainsDcB);
        }
    }
}
