using lib.Interfaces;
using lib.enums;
using lib.generalizedStability.basic;
using lib.generalizedStability.basic.SubmergedWeightCalculators;
using lib.generalizedStability.IterationCrossSection;
using lib.metOcean.current;
using lib.metOcean.wave;

namespace lib.Results;

public interface IIterationSettings {
	double LowerSearchBoundary { get; }
	double UpperSearchBoundary { get; }

	/// <summary>
	///     The minimum permitted solution the algorithm is allowed to return.
	/// </summary>
	double LowerPermitted { get; }

	/// <summary>
	/// The largest solution the algorithm is allowed to return. It is the counterpart of
	/// LowerPermitted.
	/// </summary>
	double UpperPermitted { get; }
	/// <summary>
	/// Builds the cross-section for one trial value of the searched parameter, so each candidate
	/// can be evaluated.
	/// </summary>
	ICrossSection Ws(double param);
	SolverMethod Method { get; }

	/// <summary>
	/// Names what is iterated: the settings' type.
	/// </summary>
	string JobCase => GetType().Name;

	/// <summary>
	/// Builds the trial section for parameter and sets its submerged weight against the
	/// generalized-stability weight it requires in the given direction.
	/// </summary>
	IterationError Iterate(double parameter, double fluidDensityExternal, SoilConstantsMultiDir soil, SoilType soilType,
		double lateralDisplacementRatio, bool blCorrection, CurrentDataSingleDir cd, WaveDataSingleDir wd) {
		var section = Ws(parameter);
		var calculator = WsRequiredBuilderGenStab.Build(section.OuterDiameter, fluidDensityExternal, soil.Soil, soilType,
			lateralDisplacementRatio);
		return new IterationError(section,
			new MaxWsSingleDirGenStab(calculator, section.OuterDiameter, blCorrection)
				.SubmergedWeightRequiredSingleDirection(cd, wd));
	}
}
