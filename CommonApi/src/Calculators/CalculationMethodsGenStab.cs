using System;
using lib;
using lib.calculationFunctions.calculationMethodsAbStab;
using lib.exceptions;
using lib.Results;
using lib.soilProperties;

namespace CommonApi.Calculators
{
  /// <summary>
  /// The general-stability variant: same shared runs as absolute stability, but no elevation check
  /// after restoring.
  /// </summary>
  public static class CalculationMethodsGenStab
  {
    /// <summary>
    ///   Interface to runs all methods to be executed when calculating a pipe stable line
    /// </summary>
    /// <param name="context"></param>
    /// <exception cref="ModelInputOutsideValidRangeException"></exception>
    public static void Pipe(ContextBase context)
    {
      // Checked before the shared run, so a missing gravity fails before any calculation work.
      ValidateSpecificGravity(context);
      CalculationMethodsSharedAbStab.Pipe(context);
      var line = context.ResultPlot.HsLines[0].Item1;
      context.ResultPlot.HsLines[0] = HsLine.Restore(Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings!.IterationVariable!.Pars![2])!,
        Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings.IterationVariable.Pars[3])!,
        pipeLength: (int)context.GenSoilData!.PipeLength!,
        lineSlopes: context.ResultPlot.LineSlopes,
        lineKeyElevs: context.ResultPlot.KeyElevs);
    }

    /// <summary>
    ///   Interface to runs all methods to be executed when calculating a required structure weight
    /// </summary>
    /// <param name="context"></param>
    public static void RequiredWt(ContextBase context)
    {
      CalculationMethodsSharedAbStab.Pipe(context);
    }

    /// <summary>
    ///   Interface to runs all methods to be executed when calculating a umbilical stable line
    /// </summary>
    /// <param name="context"></param>
    /// <exception cref="ModelInputOutsideValidRangeException"></exception>
    public static void Umbilical(ContextBase context)
    {
      // The umbilical path runs no specific-gravity check.
      CalculationMethodsSharedAbStab.Umbilical(context);
      var line = context.ResultPlot.HsLines[0].Item1;
      context.ResultPlot.HsLines[0] = HsLine.Restore(Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings!.IterationVariable!.Pars![2])!,
        Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings.IterationVariable.Pars[3])!,
        (int)context.GenSoilData!.PipeLength!);
    }

    /// <summary>
    ///   Interface to runs all methods to be executed when calculating an intermediate stage stable line
    /// </summary>
    /// <param name="context"></param>
    /// <exception cref="ModelInputOutsideValidRangeException"></exception>
    public static void Intermediate(ContextBase context)
    {
      ValidateSpecificGravity(context);
      CalculationMethodsSharedAbStab.Pipe(context);
      var line = context.ResultPlot.HsLines[0].Item1;
      context.ResultPlot.HsLines[0] = HsLine.Restore(Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings!.IterationVariable!.Pars![2])!,
        Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings.IterationVariable.Pars[3])!,
        pipeLength: (int)context.GenSoilData!.PipeLength!,
        lineSlopes: context.ResultPlot.LineSlopes,
        lineKeyElevs: context.ResultPlot.KeyElevs);
    }

    private static void ValidateSpecificGravity(ContextBase context)
    {
      // Only null is rejected. Zero or negative values pass this check.
      if (context.GenSoilData!.SpecificGravity == null)
      {
        throw new ModelInputOutsideValidRangeException("SpecificGravity is empty");
      }
    }
  }
}
