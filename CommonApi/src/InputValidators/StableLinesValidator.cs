/*
 * Validates stable-line input with FluentValidation rules, chosen per input by the reference and
 * trench settings and the pipe shape. The constructor registers two When/Otherwise trees that
 * bound ReferenceHeight and TrenchDepth, using RefHeightLargerThanOrEqualToOd and
 * TrenchDepthSmallerThanOrEqualToOd to pick the branch. The other private methods each add one
 * rule to the validator, mostly a null or empty check with its message. GenStabWeightRule builds a
 * cross section through CrossSectionCalculator and bounds a weight sum for clay and sand soils.
 */
using System;
using System.Runtime.CompilerServices;
using CommonApi.interfaces;
using FluentValidation;
using lib;
using lib.crossSections;
using lib.enums;
using lib.Interfaces;

namespace CommonApi.InputValidators
{
  public class StableLinesValidator: AbstractValidator<IStableLinesInput>
  {
    /// <summary>
    /// Each When/Otherwise pair applies exactly one rule per property to a given input, so
    /// ReferenceHeight and TrenchDepth each get one bound.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public StableLinesValidator()
    {
      // The && binds tighter than ||, so the shape check applies only to PipeInvert. Centerline
      // and OnBottom always take this branch, whatever the shape.
      When(input => RefHeightLargerThanOrEqualToOd(input), () => { RuleFor(input => input.ReferenceHeight).GreaterThanOrEqualTo(input => Convert.ToDouble(input.Diameter)); }).Otherwise(
      () =>
      {  
        // With no Od, the limit falls back to the first seabed profile elevation; a case without a
        // seabed profile has no limit and fails the rule.
        When(input => input.Diameter.HasValue, () => { RuleFor(input => input.ReferenceHeight).GreaterThan(input => (double)(input.Diameter + 1.0f)); })
          .Otherwise(() => { RuleFor(input => input.ReferenceHeight).GreaterThan(input => input.ElevElefPairs == null || input.ElevElefPairs.Count == 0 ? null : (double?)input.ElevElefPairs[0].Elev); });
      });
      // A null Od gives a limit of 0 here, so TrenchDepth must then be zero or negative.
      When(input => TrenchDepthSmallerThanOrEqualToOd(input), () => { RuleFor(input => input.TrenchDepth).LessThanOrEqualTo(input => input.Diameter.HasValue ? Convert.ToDouble(input.Diameter) : 0.0); }).Otherwise(
      () =>
      {
        // EquilTrench only picks the rule. A null Od still yields a limit of 0, so TrenchDepth
        // must then be negative.
        When(input => input.EquilTrench.HasValue, () => { RuleFor(input => input.TrenchDepth).LessThan(input => input.Diameter.HasValue ? (double)(input.Diameter + 1.0f) : 0.0); })
          .Otherwise(() => { RuleFor(input => input.TrenchDepth).LessThan(input => input.ElevElefPairs == null || input.ElevElefPairs.Count == 0 ? null : input.ElevElefPairs[0].Elev > 0 ? 0 : (double?)input.ElevElefPairs[0].Elev); });
      });
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool RefHeightLargerThanOrEqualToOd(IStableLinesInput input)
    {
      // A PipeInvert reference with ElliptHorz or StadiumHorz returns false, so the Od + 1 limit
      // or the seabed fallback applies instead of the Od limit.
      return (input.HsReference == HsReference.Centerline ||
              input.HsReference == HsReference.OnBottom ||
              input.HsReference == HsReference.PipeInvert &&
              (input.PipeShape == PipeShape.Circular ||
               input.PipeShape == PipeShape.ElliptVert ||
               input.PipeShape == PipeShape.StadiumVert));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool TrenchDepthSmallerThanOrEqualToOd(IStableLinesInput input)
    {
      // Unlike the reference-height check, OnBottom is not listed, so an OnBottom trench always
      // goes to the Otherwise branch.
      return (input.HsTrench == HsReference.Centerline ||
              input.HsTrench == HsReference.PipeInvert &&
              (input.PipeShape == PipeShape.Circular ||
                input.PipeShape == PipeShape.ElliptVert ||
                input.PipeShape == PipeShape.StadiumVert));
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static ICrossSection CrossSectionCalculator(IStableLinesInput input)
    {
      // Circular takes half the diameter as radius, so Od 0.5 gives 0.25; a null Diameter throws
      // at .Value, and a null A, B or Orientation throws at its cast. Any other shape, including a
      // null PipeShape, yields null.
      return input.PipeShape switch
      {
        PipeShape.Circular => new CircularCrossSection(0.5 * input.Diameter!.Value),
        PipeShape.ElliptVert or PipeShape.ElliptHorz => new EllipticalCrossSection((double)input.A,
          (double)input.B,
          (double)input.Orientation),
        PipeShape.StadiumVert or PipeShape.StadiumHorz => new StadiumCrossSection((double)input.A,
          (double)input.B,
          (double)input.Orientation),
        _ => null
      };
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static bool ValidGenStabSoil(SoilType? soilType)
    {
      // True only for Clay or Sand; a null soil type gives false.
      return soilType is SoilType.Clay or SoilType.Sand;
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SoilTypeRule()
    {
      // NotEmpty fails on null and also on the enum's default value.
      RuleFor(dto => dto.SoilType).NotEmpty().WithMessage("Soil type is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SeabedProfileRule()
    {
      // Requires at least one elevation pair in the seabed profile.
      RuleFor(dto => dto.ElevElefPairs.Count).GreaterThan(0).WithMessage("Seabed profile is invalid");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SeabedProfileRuleSecond()
    {
      RuleFor(dto => dto.ElevElefPairs.Count).GreaterThan(0).WithMessage("Seabed profile is invalid");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void PipeTypeRule()
    {
      RuleFor(dto => dto.PipeType).NotEmpty().WithMessage("PipeType is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void PipeTypeRuleSecond()
    {
      RuleFor(dto => dto.PipeType).NotEmpty().WithMessage("PipeType is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void InitialConditionRule()
    {
      // NotNull rejects only null, so a default enum value passes here, unlike the NotEmpty
      // checks.
      RuleFor(dto => dto.InitialCondition).NotNull().WithMessage("Initial Condition is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void EmbStartOptimizationRule()
    {
      // NotEmpty also rejects the default value of the property's type.
      RuleFor(dto => dto.EmbStartOptimization).NotEmpty().WithMessage("Embankment Start Optimization is empty");
    }
    /// <summary>
    /// The weight rule is attached only when the soil is Clay or Sand, so other soils skip it in
    /// both branches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GenStabWeightRule()
    {
      // CrossSectionCalculator runs once in the condition and again in the rule, so each call
      // builds a new section.
      When(input => CrossSectionCalculator(input) != null, () => { RuleFor(input => input.SteelWallThickness + CrossSectionCalculator(input).A).GreaterThanOrEqualTo(0).When(input => ValidGenStabSoil(input.SoilType)); }).Otherwise(
      () =>
      {
        // Circle area with radius (Od + 1) / 2. Od 1 gives radius 1 and area about 3.14, so Wt
        // must be at least -3.14.
        RuleFor(input => input.SteelWallThickness + (((float)input.Diameter + 1.0) * 0.5f) * (((float)input.Diameter + 1.0) * 0.5f) * Math.PI)
          .GreaterThanOrEqualTo(0)
          .When(input => ValidGenStabSoil(input.SoilType));
      });
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private  void SpecificGravityRule()
    {
      // Only null is rejected; zero or negative gravity passes.
      RuleFor(dto => dto.SpecificGravity).NotNull().WithMessage("SpecificGravity is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private  void AllowableEmbWeightRule()
    {
      // Only null is rejected, so a zero allowable weight passes.
      RuleFor(dto => dto.AllowableEmbWeight).NotNull().WithMessage("Allowable embankment weight is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private  void AllowableEmbWeightRuleSecond()
    {
      RuleFor(dto => dto.AllowableEmbWeight).NotNull().WithMessage("Allowable embankment weight is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private  void AllowableEmbWeightRuleThird()
    {
      RuleFor(dto => dto.AllowableEmbWeight).NotNull().WithMessage("Allowable embankment weight is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private  void AllowableEmbWeightRuleFourth()
    {
      RuleFor(dto => dto.AllowableEmbWeight).NotNull().WithMessage("Allowable embankment weight is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DisplacementCriterionRule()
    {
      // The check is on StabilityModel, which the message reports as the stability criterion.
      RuleFor(dto => dto.StabilityModel).NotNull().WithMessage("Stability Criterion is empty");
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DisplacementCriterionRuleSecond()
    {
      RuleFor(dto => dto.StabilityModel).NotNull().WithMessage("Stability Criterion is empty");
    }
  }
}
