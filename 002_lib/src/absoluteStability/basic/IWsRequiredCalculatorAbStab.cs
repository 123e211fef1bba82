using lib.absoluteStability.Results;

namespace lib.absoluteStability.basic;

public interface IWsRequiredCalculatorAbStab {
	/// <summary>
	/// Returns the required submerged weight result for the given peak period, m and k.
	/// </summary>
	WsResultsAbStab SubmergedWeightRequired(double peakPeriod, double m, double k);
	double DragReductionFactor { get; }
	double VerticalLoadReductionFactor { get; }
	double InitialPenetration { get; }

	static IWsRequiredCalculatorAbStab Make(enums.SoilType soilType, Interfaces.ICrossSection crossSection,
		soil.SoilConstants soilConstants, double gammaSc) => throw new System.NotImplementedException();
}
