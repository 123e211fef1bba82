/*
 * Chooses the submerged-weight calculator for the given soil type. Clay gets a calculator fed by
 * undrained shear strength and dry unit weight. Sand gets one that uses only the diameter, fluid
 * density and displacement ratio. Any other soil type throws.
 */
using System.Runtime.CompilerServices;
using lib.enums;
using lib.exceptions;
using lib.soil;
using Newtonsoft.Json;


namespace lib.generalizedStability.basic.SubmergedWeightCalculators
{
    /// <summary>
    /// Stateless factory; each call returns a new calculator.
    /// </summary>
    public static class WsRequiredBuilderGenStab
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IWsRequiredCalculatorGenStab Build(
            double outerDiameter,
            double fluidDensityExternal,
            SoilConstants soilConstants,
            SoilType soilType,
            double lateralDisplacementRatio)
        {
            // The sand branch does not read soilConstants. Any other enum value throws
            // ModelInputOutsideValidRangeException with an empty message.
            return soilType switch
            {
                SoilType.Clay => new WsRequiredClayGenStab(
                    outerDiameter: outerDiameter,
                    undrainedShearStrength: soilConstants.Su,
                    dryUnitSoilWeight: soilConstants.DryUnitWeight,
                    fluidDensityExternal: fluidDensityExternal,
                    lateralDisplacementRatioCriterion: lateralDisplacementRatio
                ),

                SoilType.Sand => new WsRequiredSandGenStab(
                    outerDiameter: outerDiameter,
                    fluidDensityExternal: fluidDensityExternal,
                    lateralDisplacementRatio: lateralDisplacementRatio
                ),

                _ => throw new ModelInputOutsideValidRangeException(string.Empty)
            };
        }
    }
}
