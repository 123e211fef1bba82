/*
 * Entry points for absolute-stability runs on a prepared context. Pipe and Intermediate run the
 * shared pipe calculation and Umbilical runs the shared umbilical one. Each of these three then
 * rebuilds the first Hs line from the main-line iteration parameters and the pipe length, and
 * throws if the line taken before rebuilding rises above the reference of the first profile.
 * RequiredWt only runs the shared pipe calculation.
 */
using System;
using System.Runtime.CompilerServices;
using lib;
using lib.calculationFunctions.calculationMethodsAbStab;
using lib.exceptions;
using lib.Results;
using lib.soilProperties;

namespace CommonApi.Calculators
{
  public static class CalculationMethodsAbStab
  {
    /// <summary>
    ///   Interface to runs all methods to be executed when calculating a pipe stable line
    /// </summary>
    /// <param name="context"></param>
    /// <exception cref="ModelInputOutsideValidRangeException"></exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Pipe(ContextBase context)
    {
      CalculationMethodsSharedAbStab.Pipe(context);
      // The line is read before HsLines[0] is replaced below, so the elevation check tests the
      // line the shared calculation produced, not the rebuilt one.
      var line = context.ResultPlot.HsLines[0].Item1;

      var resultElev = context.ResultPlot.HsLines[0].Item2;
      // Parameters 2 and 3 of the main-line iteration variable give the two integer arguments of
      // the rebuilt line; the pipe case also passes the plot's slopes and key elevations.
      context.ResultPlot.HsLines[0] = HsLine.Restore(Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings!.IterationVariable!.Pars![2])!,
        Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings.IterationVariable.Pars[3])!,
        pipeLength: (int)context.SoilData.PipeLength!,
        lineSlopes: context.ResultPlot.LineSlopes,
        lineKeyElevs: context.ResultPlot.KeyElevs);

      var dic = line._elevations();
      // When resultElev is not a key of line.Dic, the first value of the elevations is taken
      // instead.
      var maxElev = line.Dic.ContainsKey(resultElev) ? dic[resultElev] : dic.Values[0];
      var profileData = context.ResultPlot.ProfileData(0);

      // Only a strictly higher elevation fails, so an elevation equal to the reference passes; for
      // example, 1.2 against a reference of 1.0 throws.
      if (maxElev > profileData.Ref)
      {
        throw new ModelInputOutsideValidRangeException("Stable line changed too much, try again with lower density");
      }
    }

    /// <summary>
    ///   Interface to runs all methods to be executed when calculating a required structure weight
    /// </summary>
    /// <param name="context"></param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void RequiredWt(ContextBase context)
    {
      // Unlike the other entry points, no line is rebuilt and no elevation check is made here.
      CalculationMethodsSharedAbStab.Pipe(context);
    }

    /// <summary>
    ///   Interface to runs all methods to be executed when calculating a umbilical stable line
    /// </summary>
    /// <param name="context"></param>
    /// <exception cref="ModelInputOutsideValidRangeException"></exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Umbilical(ContextBase context)
    {
      CalculationMethodsSharedAbStab.Umbilical(context);
      var line = context.ResultPlot.HsLines[0].Item1;
      var resultElev = context.ResultPlot.HsLines[0].Item2;
      // The umbilical line is rebuilt from the iteration parameters and pipe length only, with no
      // slopes or key elevations.
      context.ResultPlot.HsLines[0] = HsLine.Restore(Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings!.IterationVariable!.Pars![2])!,
        Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings.IterationVariable.Pars[3])!,
        (int)context.SoilData.PipeLength!);
      var dic = line._elevations();
      var maxElev = line.Dic.ContainsKey(resultElev) ? dic[resultElev] : dic.Values[0];
      var profileData = context.ResultPlot.ProfileData(0);
      if (maxElev > profileData.Ref)
      {
        throw new ModelInputOutsideValidRangeException("Stable line changed too much, try again with lower density");
      }
    }

    /// <summary>
    ///   Interface to runs all methods to be executed when calculating an intermediate stage stable line
    /// </summary>
    /// <param name="context"></param>
    /// <exception cref="ModelInputOutsideValidRangeException"></exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void Intermediate(ContextBase context)
    {
      // These are the same steps as Pipe: an intermediate stage is computed by the shared pipe
      // calculation.
      CalculationMethodsSharedAbStab.Pipe(context);
      var line = context.ResultPlot.HsLines[0].Item1;

      var resultElev = context.ResultPlot.HsLines[0].Item2;
      context.ResultPlot.HsLines[0] = HsLine.Restore(Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings!.IterationVariable!.Pars![2])!,
        Convert.ToInt32(context.ResultPlot.State.MainLineIterationSettings.IterationVariable.Pars[3])!,
        pipeLength: (int)context.SoilData.PipeLength!,
        lineSlopes: context.ResultPlot.LineSlopes,
        lineKeyElevs: context.ResultPlot.KeyElevs);

      var dic = line._elevations();
      var maxElev = line.Dic.ContainsKey(resultElev) ? dic[resultElev] : dic.Values[0];
      var profileData = context.ResultPlot.ProfileData(0);

      if (maxElev > profileData.Ref)
      {
        throw new ModelInputOutsideValidRangeException("Stable line changed too much, try again with lower density");
      }
    }
  }
}
