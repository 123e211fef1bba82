/*
 * Computes the required submerged weight for every direction of one design-condition set, or of
 * two complementary sets. Each direction's current and wave data are sent to a
 * MaxWsSingleDirGenStab, which returns that direction's results. The results are collected into
 * per-set arrays indexed by direction. One overload builds its single-direction calculator from a
 * cross section and soil data; the other overloads take a ready-made calculator.
 */
using System.Runtime.CompilerServices;
using lib.generalizedStability.basic.SubmergedWeightCalculators;
using lib.Interfaces;
using lib.metOcean;
using lib.metOcean.current;
using lib.metOcean.wave;
using lib.Results;
using lib.soil;
using Newtonsoft.Json;
using static lib.enums.SoilType;
using Ds = lib.generalizedStability.basic.MaxWsSingleDirGenStab;

namespace lib.generalizedStability.basic
{
    /// <summary>
    /// Stateless; the calculator supplies all pipe and soil data.
    /// </summary>
    public static class MaxWsMultiDirGenStab
    {
        /// <summary>
        /// For a single set, the result is tagged with JobCases.Single.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MultiDirResultsSingleDc SingleDesignCondition(
            DesignConditionSet dcs,
            Ds singleDirCalculator)
        {
            // The result count follows Cd.NDir, while Cd and Wd are indexed
            // by the same i. They must hold at least that many entries.
            var results = new SingleDirResults[dcs.Cd.NDir];

            // Entry i holds the results for direction i.
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = singleDirCalculator.SubmergedWeightRequiredSingleDirection(
                    cd: dcs.Cd.GetSingleDirCd(i), waveData: dcs.Wd.GetSingleDirWd(i));
            }

            return new MultiDirResultsSingleDc(jobCase: enums.JobCases.Single, resultsMultiDirs: results);
        }

        /// <summary>
        /// Both sets use the same calculator, so pipe and soil inputs are identical for A and B.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MultiDirResultsComplementaryDcs ComplementaryDesignConditions(
            DesignConditionSet dcA,
            DesignConditionSet dcB,
            Ds singleDir)
        {
            // Each array has its own set's direction count, but the loop below runs only to
            // resultsA.Length.
            var resultsA = new SingleDirResults[dcA.Cd.NDir];
            var resultsB = new SingleDirResults[dcB.Cd.NDir];

            // dcB is read at every index of dcA, so dcB needs at least as many directions as dcA.
            // Any extra entries in resultsB stay at their default value.
            for (int i = 0; i < resultsA.Length; i++)
            {
                resultsA[i] = singleDir.SubmergedWeightRequiredSingleDirection(
                    cd: dcA.Cd.GetSingleDirCd(i), waveData: dcA.Wd.GetSingleDirWd(i));

                // Direction i of B is computed straight after direction i of A.
                resultsB[i] = singleDir.SubmergedWeightRequiredSingleDirection(
                    cd: dcB.Cd.GetSingleDirCd(i), waveData: dcB.Wd.GetSingleDirWd(i));
            }

            // resultsA becomes resultsDc1 and resultsB becomes resultsDc2.
            return new MultiDirResultsComplementaryDcs(
                resultsDc1: resultsA,
                resultsDc2: resultsB);
        }



        /// <summary>
        /// Same loop as the overload above, except that it builds its own calculator from the cross
        /// section, soil constants and soil type. A soil type other than clay or sand throws during
        /// that build.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MultiDirResultsComplementaryDcs ComplementaryDesignConditions(
            DesignConditionSet dcA,
            DesignConditionSet dcB,
            ICrossSection crossSectionNominal,
            SoilConstants soilConstants,
            enums.SoilType soilType,
            double relDisplacement,
            bool blCorrection)
        {
            // The calculator and the single-direction wrapper take the same outer diameter.
            var singleDir = new Ds(
                wsCalculator: WsRequiredBuilderGenStab.Build(
                    outerDiameter: crossSectionNominal.OuterDiameter,
                    fluidDensityExternal: crossSectionNominal.FluidDensityExternal,
                    soilConstants: soilConstants,
                    soilType: soilType,
                    lateralDisplacementRatio: relDisplacement
                ),
                outerDiameter: crossSectionNominal.OuterDiameter,
                blCorrection: blCorrection
            );

            // Sized by each set's own direction count; the loop is driven by resultsA.
            var resultsA = new SingleDirResults[dcA.Cd.NDir];
            var resultsB = new SingleDirResults[dcB.Cd.NDir];

            // The same index rule applies: dcB must have at least dcA.Cd.NDir directions.
            for (int i = 0; i < resultsA.Length; i++)
            {
                resultsA[i] = singleDir.SubmergedWeightRequiredSingleDirection(
                    cd: dcA.Cd.GetSingleDirCd(i), waveData: dcA.Wd.GetSingleDirWd(i));

                resultsB[i] = singleDir.SubmergedWeightRequiredSingleDirection(
                    cd: dcB.Cd.GetSingleDirCd(i), waveData: dcB.Wd.GetSingleDirWd(i));
            }

            return new MultiDirResultsComplementaryDcs(
                resultsDc1: resultsA,
                resultsDc2: resultsB);
        }
    }
}
