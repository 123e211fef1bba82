using lib.generalizedStability.Results;

namespace lib.generalizedStability.basic;

/// <summary>
/// The generalized stability counterpart of the absolute stability required-weight calculator.
/// </summary>
public interface IWsRequiredCalculatorGenStab {
	WsResultsGenStab SubmergedWeightRequired(double uc, double uw, double tu, double tau);

	/// <summary>
	/// The calculator of the soil model for the cross-section and the allowed lateral displacement.
	/// </summary>
	static IWsRequiredCalculatorGenStab Make(enums.SoilType soilType, Interfaces.ICrossSection crossSection,
		soil.SoilConstants soilConstants, double lateralDisplacementRatio) =>
		SubmergedWeightCalculators.WsRequiredBuilderGenStab.Build(crossSection.OuterDiameter,
			crossSection.FluidDensityExternal, soilConstants, soilType, lateralDisplacementRatio);
}
