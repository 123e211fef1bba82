using System.Runtime.CompilerServices;
using lib.enums;

namespace lib.validationRuntime
{
    /// <summary>
    /// The outcome of checking one input: its severity, the parameter concerned and a message built
    /// from the validation message id.
    /// </summary>
    public class ValidationResult
    {
        public ValidationSeverity Severity { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string ParameterName { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string ParameterValue { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string ValidationMessageId { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        public string Message { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ValidationResult(ValidationSeverity severity, string parameterName, string parameterValue,
            string validationMessageId, string message)
        {
            Severity = severity;
            ParameterName = parameterName;
            ParameterValue = parameterValue;
            ValidationMessageId = validationMessageId;
            Message = message;
        }

        /// <summary>
        /// An error for a parameter whose value is not accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ValidationResult NewInvalidInput(string parameterName, string parameterValue, string validationMessageId)
        {
            return new ValidationResult(ValidationSeverity.Error, parameterName, parameterValue, validationMessageId,
                $"{validationMessageId}: invalid input {parameterName} = {parameterValue}.");
        }
    }
}
