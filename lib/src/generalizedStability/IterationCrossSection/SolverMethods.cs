/*
 * Finds, for each direction of a design condition, the iteration parameter whose error from
 * IIterationSettings.Iterate is zero. The multi-direction overload splits the current and wave
 * data by direction and calls the single-direction overload once per index. That overload
 * dispatches to Brent's method or the secant method according to the settings. Both methods give
 * Solver.Solve a closure that numbers each evaluation, calls Iterate, records the step, and
 * returns the error. They also pass the list of recorded steps and the search boundaries from the
 * settings.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using lib.generalizedStability.basic;
using lib.metOcean.current;
using lib.metOcean.wave;
using lib.Results;
using lib.soil;
using Newtonsoft.Json;
using static lib.enums.SoilType;
using Ds = lib.generalizedStability.basic.MaxWsSingleDirGenStab;


namespace lib.generalizedStability.IterationCrossSection
{
    /// <summary>
    /// Stateless; all per-solve state lives in locals captured by the closures.
    /// </summary>
    public static class SolverMethods
    {
        /// <summary>
        /// One chain per direction of the design condition set, in direction order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IterationChain[] GenericCrossSection(
            CurrentData cd,
            WaveData wd,
            IIterationSettings iterationFunction,
            SoilConstants soil,
            enums.SoilType soilType,
            double fluidDensityExternal,
            double lateralDisplacementRatio,
            bool blCorrection)
        {
            // The number of directions comes from cd alone; wd is indexed with the same i, so it
            // must have at least cd.NDir entries.
            var chains = new IterationChain[cd.NDir];
            for (var i = 0; i < chains.Length; i++)
            {
                // Each direction gets its own solve, so step numbering and the step list start
                // fresh for each one.
                chains[i] = GenericCrossSection(cd.GetSingleDirCd(i), wd.GetSingleDirWd(i), iterationFunction, soil,
                    soilType, fluidDensityExternal, lateralDisplacementRatio, blCorrection);
            }

            // Entry i is the chain for direction i.
            return chains;
        }

        /// <summary>
        /// This is the public dispatch point: it goes to the method the settings name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IterationChain GenericCrossSection(
            CurrentDataSingleDir cd,
            WaveDataSingleDir wd,
            IIterationSettings iterationFunction,
            SoilConstants soil,
            enums.SoilType soilType,
            double fluidDensityExternal,
            double lateralDisplacementRatio,
            bool blCorrection)
        {
            //Brent's cross-Section method unless the settings ask for the secant method.
            return iterationFunction.Method == enums.SolverMethod.Secant
                ? SecantMethod(cd, wd, iterationFunction, soil, soilType, fluidDensityExternal,
                    lateralDisplacementRatio, blCorrection)
                : BrentsMethod(
                cd: cd,
                wd: wd,
                iterationFunction: iterationFunction,
                soil: soil,
                soilType: soilType,
                fluidDensityExternal: fluidDensityExternal,
                lateralDisplacementRatio: lateralDisplacementRatio,
                blCorrection: blCorrection
            );
        }

        /// <summary>
        /// Brent search on the iteration parameter between the settings' search boundaries. The
        /// error returned by Iterate is the function whose root is sought.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IterationChain BrentsMethod(
            CurrentDataSingleDir cd,
            WaveDataSingleDir wd,
            IIterationSettings iterationFunction,
            SoilConstants soil,
            enums.SoilType soilType,
            double fluidDensityExternal,
            double lateralDisplacementRatio,
            bool blCorrection)
        {
            // Captured by the closure and incremented before use, so the first evaluation is step
            // 1. Every later evaluation Solver.Solve makes adds one more.
            int nStep = 0;
            // The same list is passed to Solver.Solve as steps, so the solver receives every step
            // the closure records.
            var stepResults = new List<IterationStep>();
            return Solver.Solve(
                func: paramGuess =>
                {
                    // The Cost is created before Iterate is called, and only the guess, step
                    // number, method and job case are known at that point.
                    var costGuess = new Cost(
                        iterationParamGuess: paramGuess,
                        step: ++nStep,
                        method: enums.SolverMethod.Brent,
                        jobCase: iterationFunction.JobCase);

                    // Each evaluation wraps the single-direction soil in a new
                    // SoilConstantsMultiDir and reuses the same cd and wd.
                    var error = iterationFunction.Iterate(
                        parameter: paramGuess,
                        fluidDensityExternal: fluidDensityExternal,
                        soil: new SoilConstantsMultiDir(soil),
                        soilType: soilType,
                        lateralDisplacementRatio: lateralDisplacementRatio,
                        blCorrection: blCorrection,
                        cd: cd,
                        wd: wd
                    );

                    // Filled in after Iterate returns, because the error is only known then.
                    costGuess.PopulateOutputParameters(
                        cDirT: cd.Direction,
                        wDirT: wd.AngleVsNorth,
                        error: error,
                        iterationParam: paramGuess);
                    // Steps are appended in evaluation order, so the list records the search path,
                    // not sorted values.
                    stepResults.Add(new IterationStep(step: costGuess));

                    // This error is the value the solver drives to zero.
                    return error;
                },
                upperThresh: iterationFunction.UpperSearchBoundary,
                lowerThresh: iterationFunction.LowerSearchBoundary,
                steps: stepResults,
                method: enums.SolverMethod.Brent
            );
        }


        /// <summary>
        /// Has the same shape as BrentsMethod but tags each step as SolverMethod.Secant.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IterationChain SecantMethod(
            CurrentDataSingleDir cd,
            WaveDataSingleDir wd,
            IIterationSettings iterationFunction,
            SoilConstants soil,
            enums.SoilType soilType,
            double fluidDensityExternal,
            double lateralDisplacementRatio,
            bool blCorrection)
        {
            // Separate counter and list, so a secant solve numbers and records its steps exactly
            // as Brent's method does.
            int nStep = 0;
            var stepResults = new List<IterationStep>();

            return Solver.Solve(
                func: paramGuess =>
                {
                    // Differs from Brent's method only in the Secant tag here and the method
                    // passed to Solver.Solve.
                    var costGuess = new Cost(
                        iterationParamGuess: paramGuess,
                        step: ++nStep,
                        method: enums.SolverMethod.Secant,
                        jobCase: iterationFunction.JobCase);

                    // Same Iterate call as in Brent's method, so the two methods search the same
                    // error function.
                    var error = iterationFunction.Iterate(
                        parameter: paramGuess,
                        fluidDensityExternal: fluidDensityExternal,
                        soil: new SoilConstantsMultiDir(soil),
                        soilType: soilType,
                        lateralDisplacementRatio: lateralDisplacementRatio,
                        blCorrection: blCorrection,
                        cd: cd,
                        wd: wd
                    );

                    costGuess.PopulateOutputParameters(
                        cDirT: cd.Direction,
                        wDirT: wd.AngleVsNorth,
                        error: error,
                        iterationParam: paramGuess);
                    // One entry per evaluation, in order.
                    stepResults.Add(new IterationStep(step: costGuess));

                    // The root of this value is the parameter the secant search returns.
                    return error;
                },
                upperThresh: iterationFunction.UpperSearchBoundary,
                lowerThresh: iterationFunction.LowerSearchBoundary,
                steps: stepResults,
                method: enums.SolverMethod.Secant
            );
        }
    }
}
