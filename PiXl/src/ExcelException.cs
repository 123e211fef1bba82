using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace PiXl
{

    /// <summary>
    /// Base of the errors raised while reading or writing a workbook.
    /// </summary>
    [Serializable()]
    public class ExcelException : Exception
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExcelException() : base()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExcelException(string message) : base(message)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExcelException(string message, Exception innerException) : base(message, innerException)
        { }

        // A constructor is needed for serialization when an exception propagates from a remoting server to the client.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ExcelException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }

}
