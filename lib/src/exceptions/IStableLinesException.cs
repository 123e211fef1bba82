using lib.validationRuntime;

namespace lib.exceptions;

/// <summary>
/// Lets a catch block read the validation result from any library exception and see whether it was
/// already logged.
/// </summary>
public interface IStableLinesException {
	ValidationResult ValidationResult { get; }

	/// <summary>
	///     Whether the catch-block logged this exception.
	/// </summary>
	bool IsLogged { get; }
}
