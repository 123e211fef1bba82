using System.Runtime.CompilerServices;
using lib.validationRuntime;
using Newtonsoft.Json;

namespace lib.exceptions
{
    // See https://docs.microsoft.com/en-us/dotnet/standard/exceptions/how-to-create-user-defined-exceptions
    // for more information about how to make exceptions in .NET.

    /// <summary>
    /// Thrown when model input is outside a valid a range corresponding to a valid model input set from a database
    /// and in addition not infinitesimal close
    /// to all the valid model input sets for the base (Pipe240Dnvgl2016LatestExclusiveOnly_0_v2).
    /// </summary>
    public class ModelInputOutsideValidRangeException : StableLinesException
    {
        /// <summary>
        /// Thrown when model input is outside a valid a range corresponding to a valid model input set from a database
        /// and in addition not infinitesimal close
        /// to all the valid model input sets for the base (Pipe240Dnvgl2016LatestExclusiveOnly_0_v2).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModelInputOutsideValidRangeException()
        {
        }

        /// <summary>
        /// Thrown when model input is outside a valid a range corresponding to a valid model input set from a database
        /// and in addition not infinitesimal close
        /// to all the valid model input sets for the base (Pipe240Dnvgl2016LatestExclusiveOnly_0_v2).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModelInputOutsideValidRangeException(string message) : base(message)
        {
        }
    }
}
