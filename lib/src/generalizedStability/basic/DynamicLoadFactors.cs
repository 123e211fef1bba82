using System.Runtime.CompilerServices;
using lib.generalizedStability.Results;
using lib.metOcean.current;
using lib.metOcean.wave;

namespace lib.generalizedStability.basic
{
    /// <summary>
    /// Load case with the dynamic (wave-induced) velocity scaled by 0.3.
    /// </summary>
    public static class Dlf03
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WsResultsGenStab Calculate(IWsRequiredCalculatorGenStab wsCalc, CurrentDataSingleDir cDir,
            WaveDataSingleDir wDir, double outerDiameter, bool applyCurrentBoundaryLayerCorrection)
        {
            return Dlf1.Calculate(0.3, wsCalc, cDir, wDir, outerDiameter, applyCurrentBoundaryLayerCorrection);
        }
    }

    /// <summary>
    /// Load case with the full dynamic (wave-induced) velocity.
    /// </summary>
    public static class Dlf1
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static WsResultsGenStab Calculate(IWsRequiredCalculatorGenStab wsCalc, CurrentDataSingleDir cDir,
            WaveDataSingleDir wDir, double outerDiameter, bool applyCurrentBoundaryLayerCorrection)
        {
            return Calculate(1.0, wsCalc, cDir, wDir, outerDiameter, applyCurrentBoundaryLayerCorrection);
        }

        /// <summary>
        /// The current velocity at the pipe, the wave velocity times the load factor, and the
        /// wave's Tu and Tau go into the calculator.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WsResultsGenStab Calculate(double dynamicLoadFactor, IWsRequiredCalculatorGenStab wsCalc,
            CurrentDataSingleDir cDir, WaveDataSingleDir wDir, double outerDiameter,
            bool applyCurrentBoundaryLayerCorrection)
        {
            return wsCalc.SubmergedWeightRequired(
                uc: cDir.VelocityAtPipe(outerDiameter, applyCurrentBoundaryLayerCorrection),
                uw: dynamicLoadFactor * wDir.Uw(),
                tu: wDir.Tu(),
                tau: wDir.Tau());
        }
    }
}
