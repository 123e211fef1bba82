/*
 * Runs the cross-section solver for one design-condition set or for a complementary pair of sets.
 * Each set goes through SolverMethods.GenericCrossSection, which returns one iteration chain per
 * direction. The chains are wrapped in an IterationChainCollection, and the number of sets is
 * passed along with it. All sets in one call share the soil, fluid density, displacement ratio,
 * boundary-layer flag and iteration settings.
 */
using System.Runtime.CompilerServices;
using lib.generalizedStability.basic;
using lib.metOcean;
using lib.Results;
using lib.soil;
using Newtonsoft.Json;
using static lib.enums.SoilType;

namespace lib.generalizedStability.IterationCrossSection
{
    /// <summary>
    /// Stateless; each call solves independently.
    /// </summary>
    public static class SolveCrossSectionGenStab
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IterationResultsSingleDc ComplementaryDesignConditions(
            DesignConditionSet dcA,
            DesignConditionSet dcB,
            SoilConstants soil,
            enums.SoilType soilType,
            double fluidDensityExternal,
            double lateralDisplacementRatio,
            bool blCorrection,
            IIterationSettings iterationFunc)
        {
            // Solves every direction of dcA first and then every direction of dcB, each with the
            // same settings object. If the settings keep state between iterations, this order
            // matters.
            var r1 = SolverMethods.GenericCrossSection(
                cd: dcA.Cd,
                wd: dcA.Wd,
                iterationFunction: iterationFunc,
                soil: soil,
                soilType: soilType,
                fluidDensityExternal: fluidDensityExternal,
                lateralDisplacementRatio: lateralDisplacementRatio,
                blCorrection: blCorrection
            );

            var r2 = SolverMethods.GenericCrossSection(
                cd: dcB.Cd,
                wd: dcB.Wd,
                iterationFunction: iterationFunc,
                soil: soil,
                soilType: soilType,
                fluidDensityExternal: fluidDensityExternal,
                lateralDisplacementRatio: lateralDisplacementRatio,
                blCorrection: blCorrection
            );

            // The 2 equals the number of design-condition sets wrapped in the collection.
            return new IterationResultsSingleDc(new IterationChainCollection(r1, r2), 2);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IterationResultsSingleDc SingleDesignCondition(
            DesignConditionSet dc,
            SoilConstants soil,
            enums.SoilType soilType,
            double fluidDensityExternal,
            double lateralDisplacementRatio,
            bool blCorrection,
            IIterationSettings iteratorFunction)
        {
            // Produces one chain for each direction of dc, in direction order.
            var chainDc = SolverMethods.GenericCrossSection(
                cd: dc.Cd,
                wd: dc.Wd,
                iterationFunction: iteratorFunction,
                soil: soil,
                soilType: soilType,
                fluidDensityExternal: fluidDensityExternal,
                lateralDisplacementRatio: lateralDisplacementRatio,
                blCorrection: blCorrection
            );

            // The 1 matches the single chain array in the collection.
            return new IterationResultsSingleDc(new IterationChainCollection(chainDc), 1);
        }
    }
}
