using System;
using System.Runtime.CompilerServices;
using lib.validationRuntime;
using Newtonsoft.Json;

namespace lib.exceptions
{
    // See https://docs.microsoft.com/en-us/dotnet/standard/exceptions/how-to-create-user-defined-exceptions
    // for more information about how to make exceptions in .NET.

    /// <summary>
    /// Exception that is thrown when an argument is outside a valid range.
    /// </summary>
    public class StableLinesArgumentOutOfRangeException : ArgumentOutOfRangeException, IStableLinesException
    {
        /// <summary>
        /// The validation result.
        /// </summary>
        public ValidationResult ValidationResult { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Did the exception get logged,
        /// or do we expect it to get logged,
        /// at top level?
        /// This is hard coded as true for now.
        /// </summary>
        public bool IsLogged { [MethodImpl(MethodImplOptions.NoInlining)] get; } = true;

        /// <summary>
        /// Exception that is thrown when an argument is outside a valid range.
        /// </summary>
        /// <param name="parameterName">The parameter name.</param>
        /// <param name="violatingParameter">The violating parameter.</param>
        /// <param name="validationResult">The validation result.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private StableLinesArgumentOutOfRangeException(string parameterName, object violatingParameter,
            ValidationResult validationResult)
            : base(paramName: parameterName, actualValue: violatingParameter, message: validationResult.Message)
        {
            // Stored so callers can read the structured result alongside the message built from
            // it.
            ValidationResult = validationResult;
        }

        /// <summary>
        /// Exception that is thrown when an argument is outside a valid range.
        /// </summary>
        /// <param name="parameterName">The parameter name.</param>
        /// <param name="violatingParameter">The violating parameter.</param>
        /// <param name="validationMessageId">The ID of the validation message.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StableLinesArgumentOutOfRangeException(string parameterName, object violatingParameter,
            string validationMessageId)
            : this(parameterName: parameterName, violatingParameter: violatingParameter,
                validationResult: ValidationResult.NewInvalidInput(
                    parameterName: parameterName,
                    parameterValue: violatingParameter?.ToString(),
                    validationMessageId: validationMessageId))
        {
        }
    }
}
