/*
 * Refreshes derived data on a calculation context during iteration. The cross-section and
 * penetration updates build polygon initial parameters from soil data and the current iteration
 * states and variables, then push them into the pipe or umbilical model. UpdateSoilData rewrites
 * the first two parameters of each pipe polygon, UpdateGc rebuilds the clay soil constants, and
 * UpdateEnvironmentalData only checks for missing values.
 */
using System;
using CommonApi.Builders;
using lib;
using lib.exceptions;
using lib.pipe;
using lib.soil;
using lib.soilProperties;

namespace CommonApi.Calculators
{
  public static class ContextUpdaters
  {
    /// <summary>
    ///   Updates cross section for active context
    /// </summary>
    /// <param name="context"></param>
    /// <exception cref="InconsistencyException"></exception>
    public static void UpdateCrossSection(ContextBase context)
    {
      // A context that is neither ContextPipe nor ContextUmbilical is left unchanged, with no
      // exception.
      if (context is ContextPipe) UpdatePipeCrossSection(context);
      else if (context is ContextUmbilical) UpdateUmbilicalCrossSection(context);
    }

    /// <summary>
    ///   Updates cross section for a pipe lay context
    /// </summary>
    /// <param name="context"></param>
    /// <exception cref="InconsistencyException"></exception>
    private static void UpdatePipeCrossSection(ContextBase context)
    {
      var lockedContext = (ContextPipe)context;
      var soilData = lockedContext.SoilData!;
      // Both the control-point and main-line iteration settings are read, so a pipe context needs
      // their current states and variables set before this runs.
      var soilInitParsPipe = new PolygonElementInitPars(
        soilData.RelativeInitialPenetration!,
        soilData.RelativeCompaction!,
        lockedContext.ResultPlot.State.ControlPointIterationSettings!.IterationState.CurrentState!,
        lockedContext.ResultPlot.State.MainLineIterationSettings!.IterationState.CurrentState!,
        lockedContext.ResultPlot.State.ControlPointIterationSettings.IterationVariable!,
        lockedContext.ResultPlot.State.MainLineIterationSettings.IterationVariable!);
      // Each explicit cast from a nullable double throws InvalidOperationException when that soil
      // value is null; the null-forgiving marks only silence compiler warnings.
      lockedContext.PipeData.UpdateCrossSectionCoordinatesPipeLay(
        (double)soilData.Cr!,
        (double)soilData.ReductionFactorBurial!,
        (double)soilData.ReductionFactorDisplacement!,
        (double)soilData.RelativeInitialPenetration!,
        soilData.Z0!,
        soilData.Zr,
        soilData.N,
        soilInitParsPipe);
    }

    /// <summary>
    ///   Updates umbilical cross section
    /// </summary>
    /// <param name="context"></param>
    /// <exception cref="InconsistencyException"></exception>
    private static void UpdateUmbilicalCrossSection(ContextBase context)
    {
      var lockedContext = (ContextUmbilical)context;
      var iterPars = lockedContext.ResultPlot.State.MainLineIterationSettings;
      var state = iterPars!.IterationState.CurrentState;
      var soilData = lockedContext.SoilData;
      // The umbilical takes only relative compaction and the main-line state and variable; no
      // control-point settings are read.
      var soilInitParsUmbilical = new PolygonElementInitPars((double)soilData!.RelativeCompaction!,
        state!,
        iterPars.IterationVariable!);
      var polygon = lockedContext.UmbilicalData.CrossSectionCoordinatesUmbilicalLay((double)soilData.Cr!);
      // The second argument is a function that returns 0 whatever it is given.
      var polyData = new PolygonData(polygon, _ => 0, soilInitParsUmbilical);
      lockedContext.UmbilicalData.PolygonData.Replace(polyData);
    }

    /// <summary>
    ///   Updates environmental data for active context
    /// </summary>
    /// <param name="context"></param>
    /// <exception cref="ModelInputOutsideValidRangeException"></exception>
    public static void UpdateEnvironmentalData(ContextBase context)
    {
      // An empty list means every required parameter is set, and the method returns without
      // changing anything.
      var envDataNullParamsList = context.EnvironmentalData!.NulledRequiredParams();
      if (envDataNullParamsList.Count > 0)
      {
        // Each missing parameter name goes on its own line after the heading, so two missing
        // values give a three-line message.
        throw new ModelInputOutsideValidRangeException(
          $"Following environmental parameters are null:{Environment.NewLine}{string.Join(Environment.NewLine, envDataNullParamsList)}");
      }
    }

    /// <summary>
    ///   Updates soil data for an active context - relevant for pipe lay and umbilical operations
    /// </summary>
    /// <param name="context"></param>
    public static void UpdateSoilData(ContextBase context)
    {
      // This requires a ContextPipe; the direct cast throws InvalidCastException for any other
      // context type.
      var currentContext = (ContextPipe)context;
      var currentState = currentContext.ResultPlot.State;
      foreach (var polygonData in currentContext.PipeData.PolygonData)
      {
        // Polygons in the "ref" state take the soil-data penetration and compaction. Every other
        // state takes parameters 2 and 3 of the control-point iteration variable, and the same two
        // slots are written in both branches.
        if (polygonData.IterationState == "ref")
        {
          polygonData.Pars![0] = currentContext.SoilData!.RelativeInitialPenetration;
          polygonData.Pars[1] = currentContext.SoilData.RelativeCompaction;
        }
        else
        {
          polygonData.Pars![0] = currentState.ControlPointIterationSettings!.IterationVariable!.Pars![2];
          polygonData.Pars[1] = currentState.ControlPointIterationSettings.IterationVariable.Pars[3];
        }
      }
    }

    /// <summary>
    ///   Updates relative initial penetration and reduction factors for a pipe lay context
    /// </summary>
    /// <param name="context"></param>
    public static void UpdateRelativeInitialPenetrationAndReductionFactorsPipe(ContextBase context)
    {
      var lockedContext = (ContextPipe)context;
      var soilData = lockedContext.SoilData!;
      // The init parameters are built the same way as in UpdatePipeCrossSection, so the same
      // iteration settings must be in place.
      var soilInitParsPipe = new PolygonElementInitPars(
        soilData.RelativeInitialPenetration!,
        soilData.RelativeCompaction!,
        lockedContext.ResultPlot.State.ControlPointIterationSettings!.IterationState.CurrentState!,
        lockedContext.ResultPlot.State.MainLineIterationSettings!.IterationState.CurrentState!,
        lockedContext.ResultPlot.State.ControlPointIterationSettings.IterationVariable!,
        lockedContext.ResultPlot.State.MainLineIterationSettings.IterationVariable!);
      lockedContext.PipeData.UpdateRelativeInitialPenetrationPipeLay(
        (double)soilData.RelativeInitialPenetration!,
        (double)soilData.RelativeCompaction!,
        (double)soilData.Cr!,
        soilInitParsPipe);
      lockedContext.PipeData.UpdateReductionFactorsPipeLay(
        (double)soilData.Cr!,
        (double)soilData.ReductionFactorBurial!,
        (double)soilData.ReductionFactorDisplacement!);
    }

    /// <summary>
    ///   Updates Gc for active context - relevant for pipe lay and umbilical operations
    /// </summary>
    /// <param name="context"></param>
    public static void UpdateGc(ContextBase context)
    {
      var lockedContext = (ContextPipe)context;
      var currentState = lockedContext.ResultPlot.State;
      var state = currentState.MainLineIterationSettings!.IterationState.CurrentState;
      // The direct cast throws InvalidCastException unless the context holds ClayAbStab soil
      // constants.
      var soilConstants = (ClayAbStab)lockedContext.Soil!;
      const string stateHeave = "heave";
      // FrictionFactorInUse is kept if the current or previous main-line state is "heave",
      // otherwise FrictionFactor is used. So a step that has just left heave still uses
      // FrictionFactorInUse. Rh, Cf, Csf, Nc0 and Nc1 are copied, and .Value throws if any of them
      // is null.
      lockedContext.Soil = new ClayAbStab(
        state == stateHeave || currentState.MainLineIterationSettings!.IterationState.PreviousState == stateHeave
          ? (double?)soilConstants.FrictionFactorInUse
          : soilConstants.FrictionFactor, soilConstants.Rh!.Value, soilConstants.Cf!.Value, soilConstants.Csf!.Value,
        soilConstants.Nc0!.Value, soilConstants.Nc1!.Value);
    }
  }
}
