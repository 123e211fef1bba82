using System.Linq;
using System.Runtime.CompilerServices;
using lib.enums;
using lib.generalizedStability.basic;
using lib.metOcean.current;
using lib.metOcean.wave;
using lib.pipe;
using lib.soil;

namespace lib.plots
{
    /// <summary>
    /// The same table as the absolute-stability version, but for generalized stability with an
    /// allowed lateral displacement.
    /// </summary>
    public static class ConcreteLtVsDensityGenStab
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double?[,] Table(PipeData pipe,
            CurrentDataSingleDir cd,
            WaveDataSingleDir wd,
            SoilConstants soil,
            SoilType soilType,
            double lateralDisplacement,
            bool blCorrection)
        {
            var lWu = InputsForPlotting.OD(0.2)
                .SortedLinearSpace(0.01).ToList();

            var rhoWu = InputsForPlotting.ConcreteDensity();
            var mCrit = MStartVals.LvsKc(pipe).m1;
            var kCrit = KStartVals.Lvsk(pipe).k1;
            var output = new double?[rhoWu.Count+1,lWu.Count+1];

            output[0, 0] = null;

            for (var j = 0; j < lWu.Count; j++)
            {
                output[0,j + 1] = lWu[j];
            }

            // Row j + 1 holds the concrete density rhoWu[j] and column i + 1 the outer diameter
            // lWu[i]; each cell is the length for that pair.
            for (var cell = 0; cell < rhoWu.Count * lWu.Count; cell++)
            {
                var j = cell / lWu.Count;
                var i = cell % lWu.Count;
                // Tr and Tw both take the same peak period, so the two values are always equal.
                double tu = wd.TpInput; // wave period taken as Tr for current analysis
                double tau = wd.TpInput; // wave period taken as Tw for current analysis
                
                output[j + 1, 0] = rhoWu[j];
                var outerDiameter = pipe.OuterDiameter;
                PipeData localPipe =
                    pipe.DeepCopyWithNewConcreteDensity(rhoWu[j]).DeepCopyWithNewConcreteWt(rhoWu[j] * MathNet.Numerics.Constants.PiOver4 *
                                                   (lWu[i] * lWu[i] - outerDiameter * outerDiameter));

                // Cells whose water-filled weight is negative infinity, or whose copy gets no concrete
                // thickness of zero or more, are skipped and stay null.
                if (double.IsNegativeInfinity(localPipe.SubmergedWeightWaterFilled())
                    || !(localPipe.ConcreteLayerThickness >= 0))
                    continue;
                
                double Lsingle(IWsRequiredCalculatorGenStab wsRequiredCalculator)
                {
                    return GeneralizedOnBottomStability.MinLengthOnBottomUniformAllowableMovement(
                            wsRequiredCalculator,
                            localPipe.OuterDiameter,
                            kCrit,
                            mCrit,
                            cd.SolidFraction,
                            pipe.FluidDensityExternal,
                            wd.DirectionalSpreadingFactor,
                            lateralDisplacement,
                            0,
                            localPipe.SubmergedWeight,
                            localPipe.SubmergedWeightWaterFilled(),
                            tu,
                            tau,
                            blCorrection)
                        .L;
                }

                // A NumberTooLargeException leaves only that cell null, and the sweep goes on with
                // the next one.
                try
                {
                    
                    lWu[i] = lWu[i] < 0 ? 0 : lWu[i];
                    output[j + 1, i + 1] = Lsingle(IWsRequiredCalculatorGenStab.Make(soilType, localPipe, soil,
                        lateralDisplacement));
                }
                catch (NumberTooLargeException)
                {
                    output[j + 1, i + 1] = null;
                }
            }

            return output;
        }
    }
}
