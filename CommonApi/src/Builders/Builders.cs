using System.Collections.Generic;
using System.Linq;
using CommonApi.interfaces;
using lib;
using lib.enums;
using lib.metOcean;
using lib.pipe;
using lib.Results;
using lib.soil;

namespace CommonApi.Builders
{
  public static class Builders
  {
    /// <summary>
    ///   Build list of directional MetOceanDirectionalInput from RPV data in input table
    ///   RPV table format should be Direction, CdMax, WdMax,..., CdMin, WdMin,...
    ///   (def and other args not supported)
    /// </summary>
    /// <param name="table"></param>
    /// <param name="nDirections"></param>
    /// <param name="cdRpv"></param>
    /// <param name="wdRpv"></param>
    /// <returns></returns>
    public static List<MetOceanDirectionalInput> RpvDataFromExcelTable(double?[,] table, int nDirections,
                                                                       Rpv cdRpv,
                                                                       Rpv wdRpv)
    {
      var returnList = new List<MetOceanDirectionalInput>();
      // Column i holds direction i: the Max pair in rows 1 and 2 and the Min pair in rows 3 and
      // 4, so the table needs 5 rows and nDirections columns.
      for (var i = 0; i < nDirections; i++)
      {
        // Row 0 of column i holds the direction.
        var metOceanDirectionalInput = new MetOceanDirectionalInput(table[0, i]);
        metOceanDirectionalInput.UpdateDesignConditionSetDirectionalInput(DesignCondition.Max,
          new MetOceanPairInput(table[1, i], table[2, i], cdRpv, wdRpv));
        metOceanDirectionalInput.UpdateDesignConditionSetDirectionalInput(DesignCondition.Min,
          new MetOceanPairInput(table[3, i], table[4, i], cdRpv, wdRpv));
        returnList.Add(metOceanDirectionalInput);
      }
      return returnList;
    }

    /// <summary>
    ///   One set of RPValues in all directions
    /// </summary>
    /// <param name="input"></param>
    /// <param name="cdRpv"></param>
    /// <param name="wdRpv"></param>
    /// <returns></returns>
    public static DesignConditionSet SingleDesignConditionSet(IMetOceanInput input, Rpv cdRpv, Rpv wdRpv)
    {
      var dcS = new DesignConditionSet(DesignCondition.Max);
      // Adds three entries, indexed by the Direction values cast to int. Along, FortyFive and
      // Normal must map into 0 to 2.
      for (var i = 0; i < 3; i++) dcS.MetOceanDirectionalInput.Add(new MetOceanDirectionalInput(0));
      // The same Max and Min pairs are shared by all three directions.
      var pairMax = new MetOceanPairInput(input.CdMax, input.WdMax, cdRpv, wdRpv);
      var pairMin = new MetOceanPairInput(input.CdMin, input.WdMin, cdRpv, wdRpv);
      dcS.MetOceanDirectionalInput[(int)Direction.Along]
         .UpdateDesignConditionSetDirectionalInput(DesignCondition.Max, pairMax);
      dcS.MetOceanDirectionalInput[(int)Direction.Along]
         .UpdateDesignConditionSetDirectionalInput(DesignCondition.Min, pairMin);
      dcS.MetOceanDirectionalInput[(int)Direction.FortyFive]
         .UpdateDesignConditionSetDirectionalInput(DesignCondition.Max, pairMax);
      dcS.MetOceanDirectionalInput[(int)Direction.FortyFive]
         .UpdateDesignConditionSetDirectionalInput(DesignCondition.Min, pairMin);
      dcS.MetOceanDirectionalInput[(int)Direction.Normal]
         .UpdateDesignConditionSetDirectionalInput(DesignCondition.Max, pairMax);
      dcS.MetOceanDirectionalInput[(int)Direction.Normal]
         .UpdateDesignConditionSetDirectionalInput(DesignCondition.Min, pairMin);
      return dcS;
    }

    /// <summary>
    ///   Get RP Pair from design condition
    /// </summary>
    /// <param name="designCondition"></param>
    /// <returns></returns>
    public static Rpv[] RpvPairFromDesignCondition(DesignCondition designCondition)
    {
      // Max gives three return periods and Min gives only R100.
      return designCondition == DesignCondition.Max
               ? new[] { Rpv.Rpv10, Rpv.Rpv50, Rpv.Rpv100 }
               : new[] { Rpv.Rpv100 };
    }

    /// <summary>
    ///   Build ConfigFile.PipeData from ConfigFile.RequestDto.PipeData
    /// </summary>
    /// <param name="input"></param>
    /// <param name="initialCondition"></param>
    /// <param name="empty"></param>
    /// <returns></returns>
    public static PipeData PipeDataFromInterface(IPipeDataInput input, InitialCondition initialCondition,
                                                 bool empty)
    {
      // Diameter is the steel outer diameter; layers that are not given are left out. The empty
      // pipe holds no fluid.
      var pipe = new PipeData(
        steelInnerDiameter: (double)(input.Diameter - 2 * input.SteelWallThickness),
        steelWallThickness: (double)input.SteelWallThickness,
        steelDensity: (double)input.SteelDensity,
        fieldJointCoatingDensity: input.FieldJointCoatingDensity ?? 0,
        fieldJointCoatingLength: input.FieldJointCoatingLength ?? 0,
        jointLength: input.JointLength ?? 0,
        customLayerThickness: input.CustomLayers.Select(l => (double)l.LayerThickness).ToList(),
        customLayerDensity: input.CustomLayers.Select(l => l.Density ?? 0).ToList(),
        concreteLayerThickness: input.ConcreteLayerThickness ?? 0,
        concreteDensity: input.ConcreteDensity ?? 0,
        marineGrowthLayerThickness: input.MarineGrowthLayerThickness ?? 0,
        marineGrowthDensity: input.MarineGrowthDensity ?? 0,
        fluidDensityInternal: input.FluidDensityInternal ?? 0,
        fluidDensityExternal: (double)input.FluidDensityExternal,
        initialCondition: initialCondition);
      return empty ? pipe.DeepCopyEmpty() : pipe;
    }

    public static UmbilicalData UmbilicalDataFromInterface(IUmbilicalDataInput input)
    {
      return new UmbilicalData((double)input.Diameter,
        (double)input.UmbilicalDensity,
        input.MarineGrowthLayerThickness ?? 0,
        input.MarineGrowthDensity ?? 0,
        (double)input.FluidDensityExternal);
    }

    /// <summary>
    ///   returns displacement limit as double
    /// </summary>
    /// <param name="stabilityCriterion"></param>
    /// <param name="userDefinedValue"></param>
    /// <returns></returns>
    public static double DisplacementLimit(StabilityCriterion? stabilityCriterion, double? userDefinedValue)
    {
      return lib.Builders.Builders.DisplacementLimit(stabilityCriterion, userDefinedValue);
    }

    /// <summary>
    /// return pipe layers from interface inputs - thickness in metres, density in kg/m3
    /// </summary>
    /// <param name="thicknesses"></param>
    /// <param name="densities"></param>
    /// <returns></returns>
    public static List<CustomLayer> CustomLayersFromLists(List<double?> thicknesses, List<double?> densities)
    {
      return lib.Builders.Builders.CustomLayersFromLists(thicknesses, densities);
    }

    /// <summary>
    /// returns iteration variable in depth for umbilical stable line
    /// </summary>
    /// <param name="umbilical"></param>
    /// <param name="stabilityCriterion"></param>
    /// <param name="soilType"></param>
    /// <returns></returns>
    public static IIterationSettings IterationFunctionUmbilical(UmbilicalData umbilical,
                                                                 StabilityCriterion stabilityCriterion,
                                                                 SoilType soilType)
    {
      // For displacement we want to calculate the full stable line, not only down to a given displacement.
      // The iteration of the displacement should be completed to reach the displacement equal to 0. 
      // The limiting initial condition should match the displacement upward from the umbilical radius.

      if (stabilityCriterion is StabilityCriterion.Displacement05D or StabilityCriterion.Displacement10D)
      {
        // The iteration runs from 0 up to the radius plus tolerance. Od 0.2 gives 0.1 + Tolerance.
        // Clay uses metric settings and other soils use friction settings.
        var radiusPlusTolerance = 0.5 * umbilical.OuterDiameter + CalculationParameters.Tolerance;
        return soilType == SoilType.Clay
                 ? new MetricMainLineIterationSettings(0.0, radiusPlusTolerance)
                 : new FrictionMainLineIterationSettings(0.0, radiusPlusTolerance);
      }

      // to have the same lower and upper limit is considered unnecessarily restrictive
      var et = (double)umbilical.Eod;

      // When the trench bound exceeds Eod, the upper limit is pulled in by the tolerance.
      // Otherwise it is pushed out by it.
      return umbilical.EtaTrenchDepth - et > 0.0
               ? new FrictionMainLineIterationSettings(umbilical.EtaRefHeight - et,
                                                       umbilical.EtaTrenchDepth + et - CalculationParameters.Tolerance)
               : new FrictionMainLineIterationSettings(umbilical.EtaRefHeight - et,
                                                       umbilical.EtaTrenchDepth + et + CalculationParameters.Tolerance);
    }

    //
    // "SoilConstants"
    //
    /// <summary>
    /// return soil model constants from input
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static SoilConstants SoilConstantsFromInterface(IStableLinesInput input)
    {
      return lib.Builders.Builders.SoilConstantsFromInterface(input);
    }

    /// <summary>
    /// return clay soil model constants for absolute stability
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static SoilConstants ClayAbStab(IStableLinesInput input)
    {
      return lib.Builders.Builders.ClayAbStab(input);
    }

    /// <summary>
    /// return sand soil model constants for absolute stability
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static SoilConstants SandAbStab(IStableLinesInput input)
    {
      return lib.Builders.Builders.SandAbStab(input);
    }

    /// <summary>
    /// return coulomb soil model constants for absolute stability
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static SoilConstants CoulombAbStab(IStableLinesInput input)
    {
      return lib.Builders.Builders.CoulombAbStab(input);
    }

    /// <summary>
    /// return rock soil model constants for absolute stability
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static SoilConstants RockAbStab(IStableLinesInput input)
    {
      return lib.Builders.Builders.RockAbStab(input);
    }

    /// <summary>
    /// return clay soil model constants for general stability
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static SoilConstants ClayGenStab(IStableLinesInput input)
    {
      return lib.Builders.Builders.ClayGenStab(input);
    }

    /// <summary>
    /// return Sand soil model constants for general stability
    /// </summary>
    /// <param name="input"></param>
    /// <returns></returns>
    public static SoilConstants SandGenStab(IStableLinesInput input)
    {
      return lib.Builders.Builders.SandGenStab(input);
    }
  }
}
