/*
 * For a single direction, runs the two DLF checks, Dlf03 and Dlf1, with one submerged-weight
 * calculator, outer diameter and boundary-layer flag. It returns their results together with that
 * direction's current and wave data. The calculator and settings are fixed at construction and
 * reused for every direction.
 */
using System.Runtime.CompilerServices;
using lib.metOcean;
using lib.metOcean.current;
using lib.metOcean.wave;
using lib.Results;
using lib.Settings;
using Newtonsoft.Json;
using Ds = lib.generalizedStability.basic.MaxWsSingleDirGenStab;


namespace lib.generalizedStability.basic
{
    /// <summary>
    /// Reusable across directions and design conditions; it keeps no state between calls.
    /// </summary>
    public class MaxWsSingleDirGenStab
    {
        /// <summary>
        /// Determined by soil type; passed unchanged to both checks.
        /// </summary>
        private readonly IWsRequiredCalculatorGenStab _wsCalculator;
        private readonly double _outerDiameter;

        /// <summary>
        /// The same flag is applied to both checks.
        /// </summary>
        private readonly bool _currentBoundaryLayerCorrection;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaxWsSingleDirGenStab(
            IWsRequiredCalculatorGenStab wsCalculator,
            double outerDiameter,
            bool blCorrection)
        {
            _wsCalculator = wsCalculator;
            _outerDiameter = outerDiameter;

            _currentBoundaryLayerCorrection = blCorrection;

            // Each construction writes to a static setting, so the value is shared by all code
            // that reads ApiSettingsGenStab.
            ApiSettingsGenStab.MainDllVersion = "v1.8.0.0";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SingleDirResults SubmergedWeightRequiredSingleDirection(CurrentDataSingleDir cd, WaveDataSingleDir waveData)
        {
            // Always two results, in this order: Dlf03 first, Dlf1 second. Both receive the same
            // inputs.
            return new SingleDirResults(
                cd: cd,
                waveData: waveData,
                results: new[]
                {
                    Dlf03.Calculate(
                        wsCalc: _wsCalculator,
                        cDir: cd,
                        wDir: waveData,
                        outerDiameter: _outerDiameter,
                        applyCurrentBoundaryLayerCorrection: _currentBoundaryLayerCorrection),

                    Dlf1.Calculate(
                        wsCalc: _wsCalculator,
                        cDir: cd,
                        wDir: waveData,
                        outerDiameter: _outerDiameter,
                        applyCurrentBoundaryLayerCorrection: _currentBoundaryLayerCorrection)
                });
        }
    }
}
