using System;
using System.Runtime.CompilerServices;
using lib.validationRuntime;
using Newtonsoft.Json;

namespace lib.exceptions
{
    // See https://docs.microsoft.com/en-us/dotnet/standard/exceptions/how-to-create-user-defined-exceptions
    // for more information about how to make exceptions in .NET.

    /// <summary>
    /// The exception that is thrown when a StableLines exception occurs.
    /// </summary>
    public class StableLinesException : Exception, IStableLinesException
    {
        /// <summary>
        /// The validation result.
        /// </summary>
        public ValidationResult ValidationResult { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Did the exception get logged,
        /// or do we expect it to get logged,
        /// by global logger?
        /// This is hard coded as true for now.
        /// </summary>
        public bool IsLogged { [MethodImpl(MethodImplOptions.NoInlining)] get; } = true;

        /// <summary>
        /// The exception that is thrown when a StableLines exception occurs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StableLinesException()
        {
        }

        /// <summary>
        /// The exception that is thrown when a StableLines exception occurs.
        /// </summary>
        /// <param name="message">The message.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StableLinesException(string message) : base(message)
        {
        }

        /// <summary>
        /// The exception that is thrown when a StableLines exception occurs.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="inner">The inner exception.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StableLinesException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
