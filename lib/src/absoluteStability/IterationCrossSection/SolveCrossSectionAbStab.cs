/*
 * Solves the absolute-stability cross section by running SolverMethods.GenericCrossSection once
 * per design condition, with that condition's current (Cd) and wave (Wd) data. The soil constants,
 * soil type, gammaSc, boundary-layer flag and iteration settings are shared by every run. Each
 * resulting chain is wrapped in its own IterationChainCollection, with an iteration limit of 1.
 */
using System.Runtime.CompilerServices;
using lib.Results;
using lib.soil;
using lib.metOcean;
using Newtonsoft.Json;
using static lib.enums.SoilType;




namespace lib.absoluteStability.IterationCrossSection
{
    /// <summary>
    /// Absolute-stability solve. It returns one result per design condition, each with a limit of
    /// 1.
    /// </summary>
    public static class SolveCrossSectionAbStab
    {
        /// <summary>
        /// Returns two single-condition results rather than one combined collection, so callers
        /// read condition A and condition B separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IterationResultsComplementaryDcs ComplementaryDesignConditions(
            DesignConditionSet dcA,
            DesignConditionSet dcB,
            SoilConstants soilConstants,
            enums.SoilType soil,
            double gammaSc,
            bool blCorrection,
            IIterationSettings iterationFunction)
        {
            // r1 comes from dcA and is placed in combinationA, so swapping the two calls would
            // swap which condition each result reports.
            var r1 = SolverMethods.GenericCrossSection(
                cd: dcA.Cd,
                wd: dcA.Wd,
                iterationFunction: iterationFunction,
                soilConstants: soilConstants,
                soil: soil,
                gammaSc: gammaSc,
                blCorrection: blCorrection);

            // All arguments match the call above except Cd and Wd, which come from dcB.
            var r2 = SolverMethods.GenericCrossSection(
                cd: dcB.Cd,
                wd: dcB.Wd,
                iterationFunction: iterationFunction,
                soilConstants: soilConstants,
                soil: soil,
                gammaSc: gammaSc,
                blCorrection: blCorrection);

            // Unlike the generalized form, each condition is kept as its own single-chain result,
            // not merged into a two-chain collection.
            return new IterationResultsComplementaryDcs(
                combinationA: new IterationResultsSingleDc(dcResult: new IterationChainCollection(r1), 1),
                combinationB: new IterationResultsSingleDc(dcResult: new IterationChainCollection(r2), 1)
            );
        }

        /// <summary>
        /// The SoilConstants parameter is named soil and the enum is named soilType. They map to
        /// the solver's soilConstants and soil arguments, which is the reverse of the naming in
        /// ComplementaryDesignConditions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IterationResultsSingleDc SingleDesignCondition(
            DesignConditionSet dc,
            SoilConstants soil,
            enums.SoilType soilType,
            double gammaSc,
            bool blCorrection,
            IIterationSettings iterationFunction)
        {
            var chain = SolverMethods.GenericCrossSection(
                cd: dc.Cd,
                wd: dc.Wd,
                iterationFunction: iterationFunction,
                soilConstants: soil,
                soil: soilType,
                gammaSc: gammaSc,
                blCorrection: blCorrection);

            // The limit of 1 matches the single chain in the collection.
            return new IterationResultsSingleDc(
                dcResult: new IterationChainCollection(chainCollection: chain),
                iterationLimit: 1);
        }
    }
}
