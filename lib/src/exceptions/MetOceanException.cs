using System.Runtime.CompilerServices;
using lib.exceptions;

namespace lib
{
    /// <summary>
    /// Thrown when met-ocean data is missing or cannot be used; the error type tells the kind of
    /// failure and the message the detail.
    /// </summary>
    public class MetOceanException : StableLinesException
    {
        public string ErrorType { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MetOceanException(string errorType, string message) : base($"{errorType}: {message}")
        {
            ErrorType = errorType;
        }
    }

    /// <summary>
    /// Thrown when a cross-section is asked for a weight that its initial condition does not
    /// define.
    /// </summary>
    public class LambdaException : StableLinesException
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LambdaException() : base("The initial condition does not define a water-filled weight.")
        {
        }
    }
}
