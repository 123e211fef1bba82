using System.Runtime.CompilerServices;
using Mathf = MathNet.Numerics.Constants;
using lib.absoluteStability.basic;
using lib.enums;
using lib.metOcean.current;
using lib.metOcean.wave;
using lib.pipe;
using lib.soil;

namespace lib.plots
{
    /// <summary>
    /// Builds a table of required length against concrete density for absolute stability.
    /// </summary>
    public static class ConcreteLtVsDensityAbStab
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double?[,] Table(PipeData pipe,
            CurrentDataSingleDir cd,
            WaveDataSingleDir wd,
            SoilConstants soil,
            SoilType soilType,
            double gammaSc,
            bool blCorrection)
        {
            var lWu = InputsForPlotting.OD(0.2).SortedLinearSpace(0.01);
            var rhoWu = InputsForPlotting.ConcreteDensity();
            var mCrit = MStartVals.LvsKc(pipe).m1;
            var kCrit = KStartVals.Lvsk(pipe).k1;
            // Row 0 and column 0 are headers, and output[0,0] stays null. For example, 25
            // densities give 26 rows.
            var output = new double?[rhoWu.Count + 1, lWu.Count + 1];

            output[0, 0] = null;

            // The header row holds the sorted diameter values, each shifted one column right.
            for (var j = 0; j < lWu.Count; j++) output[0, j + 1] = lWu[j];

            for (var j = 0; j < rhoWu.Count; j++)
            {
                // Only columns 0 and 1 of each data row are written. Every other cell stays null.
                output[j + 1, 0] = rhoWu[j];
                var outerDiameter = pipe.OuterDiameter;
                // A fresh copy is made for each row, so the caller's pipe is never changed.
                var localPipe = pipe.DeepCopyWithNewConcreteWt(wd.RhoW * Mathf.PiOver4 *
                                                               (lWu[j] * lWu[j] - outerDiameter * outerDiameter));
                            
                double Lsingle(IWsRequiredCalculatorAbStab wsRequiredCalculator)
                {
                    return OnBottomStability.MinSlopesOnBottom(
                            wsRequiredCalculator,
                            wd.TpInput,
                            localPipe.OuterDiameter,
                            kCrit,
                            mCrit,
                            cd.SolidFraction,
                            pipe.FluidDensityExternal,
                            wd.DirectionalSpreadingFactor,
                            blCorrection)
                        .L;
                }

                // A new calculator is built for each row so it sees the copied pipe.
                output[j + 1, 1] = Lsingle(IWsRequiredCalculatorAbStab.Make(soilType, localPipe, soil, gammaSc));
            }

            return output;
        }
    }
}
