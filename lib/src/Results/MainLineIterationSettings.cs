// Stand-in for the stable-line engine's main-line iteration settings, which exist nowhere in this
// code: the depth limits CommonApi's builders hand to it, as plain data.
using System;
using System.Runtime.CompilerServices;
using lib.enums;
using lib.Interfaces;

namespace lib.Results
{
    /// <summary>
    /// Settings of a main-line iteration over a depth between two limits, which bound both the
    /// search and the answer. A depth is no cross-section, so Ws throws NotSupportedException.
    /// </summary>
    public abstract class MainLineIterationSettings : IIterationSettings
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected MainLineIterationSettings(double lowerLimit, double upperLimit)
        {
            LowerSearchBoundary = lowerLimit;
            UpperSearchBoundary = upperLimit;
        }

        public double LowerSearchBoundary { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double UpperSearchBoundary { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        public double LowerPermitted => LowerSearchBoundary;
        public double UpperPermitted => UpperSearchBoundary;
        public SolverMethod Method => SolverMethod.Brent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ICrossSection Ws(double param) => throw new NotSupportedException("A main-line iteration varies a depth, not a cross-section.");
    }

    /// <summary>
    /// Main-line depth iteration of a clay seabed.
    /// </summary>
    public class MetricMainLineIterationSettings : MainLineIterationSettings
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetricMainLineIterationSettings(double lowerLimit, double upperLimit) : base(lowerLimit, upperLimit)
        {
        }
    }

    /// <summary>
    /// Main-line depth iteration of a frictional seabed.
    /// </summary>
    public class FrictionMainLineIterationSettings : MainLineIterationSettings
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FrictionMainLineIterationSettings(double lowerLimit, double upperLimit) : base(lowerLimit, upperLimit)
        {
        }
    }
}
