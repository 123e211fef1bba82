using System.Collections.Generic;
using CommonApi.interfaces;
using lib.enums;
using lib.pipe;
using lib.soil;

namespace lib.Builders
{
  /// <summary>
  /// Builds lib values from case input. It takes CommonApi types, so it lives in CommonApi.
  /// </summary>
  public static class Builders
  {
    /// <summary>
    ///   Allowed lateral displacement in outer diameters: 0.5 and 10 for the 0.5D and 10D
    ///   criteria, none for absolute stability, the user's value otherwise
    /// </summary>
    public static double DisplacementLimit(StabilityCriterion? stabilityCriterion, double? userDefinedValue)
    {
      return stabilityCriterion switch
      {
        StabilityCriterion.Displacement05D => 0.5,
        StabilityCriterion.Displacement10D => 10,
        StabilityCriterion.AbsoluteStability => 0,
        _ => (double)userDefinedValue
      };
    }

    /// <summary>
    ///   One layer per slot whose thickness is given, paired by index with its density
    /// </summary>
    public static List<CustomLayer> CustomLayersFromLists(List<double?> thicknesses, List<double?> densities)
    {
      var layers = new List<CustomLayer>();
      for (var i = 0; i < (thicknesses?.Count ?? 0); i++)
      {
        if (thicknesses[i] != null)
          layers.Add(new CustomLayer(thicknesses[i], densities != null && i < densities.Count ? densities[i] : null));
      }
      return layers;
    }

    /// <summary>
    ///   The case's own soil: its undrained shear strength and dry unit weight, named by its soil
    ///   type
    /// </summary>
    public static SoilConstants SoilConstantsFromInterface(IStableLinesInput input)
    {
      return FromInput(input.SoilType?.ToString(), input, input.UndrainedShearStrengthClay);
    }

    public static SoilConstants ClayAbStab(IStableLinesInput input)
    {
      return FromInput(nameof(ClayAbStab), input, input.UndrainedShearStrengthClay);
    }

    public static SoilConstants ClayGenStab(IStableLinesInput input)
    {
      return FromInput(nameof(ClayGenStab), input, input.UndrainedShearStrengthClay);
    }

    /// <summary>
    ///   A cohesionless soil has no undrained shear strength.
    /// </summary>
    public static SoilConstants SandAbStab(IStableLinesInput input)
    {
      return FromInput(nameof(SandAbStab), input, 0);
    }

    public static SoilConstants SandGenStab(IStableLinesInput input)
    {
      return FromInput(nameof(SandGenStab), input, 0);
    }

    public static SoilConstants CoulombAbStab(IStableLinesInput input)
    {
      return FromInput(nameof(CoulombAbStab), input, 0);
    }

    public static SoilConstants RockAbStab(IStableLinesInput input)
    {
      return FromInput(nameof(RockAbStab), input, 0);
    }

    private static SoilConstants FromInput(string name, IStableLinesInput input, double? su)
    {
      return new SoilConstants(name, su ?? 0, input.DryUnitSoilWeight ?? 0);
    }
  }
}
