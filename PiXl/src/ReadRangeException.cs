using System;
using System.Runtime.Serialization;
using Microsoft.Office.Interop.Excel;
using System.Runtime.CompilerServices;

namespace PiXl
{

    /// <summary>
    /// Raised when a cell's contents cannot be read as the wanted type; keeps the range and type
    /// for the handler.
    /// </summary>
    [Serializable()]
    public class ReadRangeException : ExcelException
    {
        public Microsoft.Office.Interop.Excel.Range Range  { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        public Type RequestedType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReadRangeException() : base()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReadRangeException(string message) : base(message)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReadRangeException(string message, Exception innerException) : base(message, innerException)
        { }

        /// <summary>
        /// Range and RequestedType are set only by the constructors that take them; the
        /// message-only constructors leave both null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReadRangeException(Microsoft.Office.Interop.Excel.Range rng, Type reqdtype) : base(MyMsg(rng, reqdtype))
        {
            Range = rng;
            RequestedType = reqdtype;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReadRangeException(Microsoft.Office.Interop.Excel.Range rng, Type reqdtype, Exception innerException) : base(MyMsg(rng, reqdtype), innerException)
        {
            Range = rng;
            RequestedType = reqdtype;
        }

        /// <summary>
        /// A caller-supplied message replaces the generated one, so Value2 is never touched on this
        /// path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReadRangeException(Microsoft.Office.Interop.Excel.Range rng, Type reqdtype, string message) : base(message)
        {
            Range = rng;
            RequestedType = reqdtype;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReadRangeException(Microsoft.Office.Interop.Excel.Range rng, Type reqdtype, string message, Exception innerException) : base(message, innerException)
        {
            Range = rng;
            RequestedType = reqdtype;
        }

        // A constructor is needed for serialization when an exception propagates from a remoting server to the client.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReadRangeException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        /// <summary>
        /// Builds the default message from the cell; an empty cell, whose Value2 is null, is named
        /// a null value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string MyMsg(Microsoft.Office.Interop.Excel.Range rng, Type reqdtype)
        {
            // With no requested type the message names only the found type and the address.
            if (reqdtype == null)
                return $"Cannot read a {rng.Value2?.GetType().ToString() ?? "null value"} from {rng.Address}.";

            return $"Cannot read a {rng.Value2?.GetType().ToString() ?? "null value"} as a {reqdtype} from {rng.Address}.";
            
        }
    }

}
