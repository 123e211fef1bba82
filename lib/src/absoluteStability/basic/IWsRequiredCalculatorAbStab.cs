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

	/// <summary>
	/// The calculator of the soil model: clay, sand, or friction alone for rock and Coulomb soil.
	/// </summary>
	static IWsRequiredCalculatorAbStab Make(enums.SoilType soilType, Interfaces.ICrossSection crossSection,
		soil.SoilConstants soilConstants, double gammaSc) => soilType switch {
		enums.SoilType.Clay => new WsRequiredClayAbStab(crossSection, soilConstants, gammaSc),
		enums.SoilType.Sand => new WsRequiredSandAbStab(crossSection, soilConstants, gammaSc),
		enums.SoilType.Rock or enums.SoilType.Coulomb => new WsRequiredFrictionAbStab(crossSection, gammaSc),
		_ => throw new exceptions.ModelInputOutsideValidRangeException(string.Empty)
	};
}
