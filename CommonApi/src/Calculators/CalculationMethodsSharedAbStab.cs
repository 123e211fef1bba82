using CommonApi;
using CommonApi.Calculators;

namespace lib.calculationFunctions.calculationMethodsAbStab
{
  /// <summary>
  /// The run shared by the stable-line calculations: it checks the environmental input and
  /// updates the cross-section of the context.
  /// </summary>
  public static class CalculationMethodsSharedAbStab
  {
    public static void Pipe(ContextBase context)
    {
      ContextUpdaters.UpdateEnvironmentalData(context);
      ContextUpdaters.UpdateCrossSection(context);
    }

    public static void Umbilical(ContextBase context)
    {
      ContextUpdaters.UpdateEnvironmentalData(context);
      ContextUpdaters.UpdateCrossSection(context);
    }
  }
}
