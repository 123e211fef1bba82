using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lib.absoluteStability.basic;
using lib.generalizedStability.IterationCrossSection;
using lib.Interfaces;
using lib.metOcean.current;
using lib.metOcean.wave;
using lib.Results;
using lib.soil;

namespace lib.absoluteStability.IterationCrossSection
{
    /// <summary>
    /// Absolute-stability sizing with the generalized-stability solver: each trial section is set
    /// against the weight absolute stability requires of it.
    /// </summary>
    public static class SolverMethods
    {
        /// <summary>
        /// One chain per direction of the design condition set, in direction order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IterationChain[] GenericCrossSection(CurrentData cd, WaveData wd, IIterationSettings iterationFunction,
            SoilConstants soilConstants, enums.SoilType soil, double gammaSc, bool blCorrection)
        {
            var chains = new IterationChain[cd.NDir];
            for (var i = 0; i < chains.Length; i++)
            {
                var cDir = cd.GetSingleDirCd(i);
                var wDir = wd.GetSingleDirWd(i);
                var steps = new List<IterationStep>();
                var nStep = 0;
                chains[i] = Solver.Solve(
                    func: param =>
                    {
                        var cost = new Cost(param, ++nStep, iterationFunction.Method, iterationFunction.JobCase);
                        var section = iterationFunction.Ws(param);
                        var error = new IterationError(section,
                            RequiredWeight(section, cDir, wDir, soilConstants, soil, gammaSc, blCorrection));
                        cost.PopulateOutputParameters(cDir.Direction, wDir.AngleVsNorth, error, param);
                        steps.Add(new IterationStep(cost));
                        return error;
                    },
                    upperThresh: iterationFunction.UpperSearchBoundary,
                    lowerThresh: iterationFunction.LowerSearchBoundary,
                    steps: steps,
                    method: iterationFunction.Method);
            }

            return chains;
        }

        /// <summary>
        /// The design oscillation is the largest wave, U* = UwMax with T* = Tmax, with the current
        /// at the line: K* = U* T*/D and M* = V*/U*.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static SingleDirResults RequiredWeight(ICrossSection section, CurrentDataSingleDir cd, WaveDataSingleDir wd,
            SoilConstants soilConstants, enums.SoilType soil, double gammaSc, bool blCorrection)
        {
            var diameter = section.OuterDiameter;
            var u = wd.UwMax();
            var t = wd.Tmax();
            var result = IWsRequiredCalculatorAbStab.Make(soil, section, soilConstants, gammaSc)
                .SubmergedWeightRequired(t, m: cd.VelocityAtPipe(diameter, blCorrection) / u, k: u * t / diameter);
            return new SingleDirResults(cd, wd, new WsResults[] { result });
        }
    }
}
