using lib.generalizedStability.Results;

namespace lib.generalizedStability.basic;

/// <summary>
/// The generalized stability counterpart of the absolute stability required-weight calculator.
/// </summary>
public interface IWsRequiredCalculatorGenStab {
	WsResultsGenStab SubmergedWeightRequired(double uc, double uw, double tu, double tau);

	static IWsRequiredCalculatorGenStab Make(enums.SoilType soilType, Interfaces.ICrossSection crossSection,
		soil.SoilConstants soilConstants, double weight) => throw new System.NotImplementedException();
}
