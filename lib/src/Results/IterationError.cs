using System.Runtime.CompilerServices;
using lib.Interfaces;

namespace lib.Results
{
    /// <summary>
    /// The outcome of one trial value: the trial section's submerged weight less the required one,
    /// with the section and the stability results it came from.
    /// </summary>
    public class IterationError
    {
        public double Value { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public ICrossSection XSection { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public SingleDirResults StabilityResults { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IterationError(ICrossSection xSection, SingleDirResults stabilityResults)
        {
            XSection = xSection;
            StabilityResults = stabilityResults;
            Value = xSection.SubmergedWeight - stabilityResults.WsRequiredCrit.SubmergedWeightRequired;
        }
    }
}
