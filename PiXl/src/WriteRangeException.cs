/*
 * Defines the exception raised when a value cannot be written to an Excel range, keeping the
 * target Range and the rejected Value for whoever handles it. Constructors given a range and value
 * but no message build their message through MyMsg, while those given a message use it as is.
 */
using System;
using System.Runtime.Serialization;
using Microsoft.Office.Interop.Excel;
using System.Runtime.CompilerServices;

namespace PiXl
{
    [Serializable()]
    public class WriteRangeException : ExcelException
    {
        /// <summary>
        /// Set only by constructors that receive a range; the message-only, parameterless and
        /// serialization constructors leave it null.
        /// </summary>
        public Microsoft.Office.Interop.Excel.Range Range { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        /// <summary>
        /// Null here can mean either that a null value was rejected or that no value was supplied
        /// at all.
        /// </summary>
        public object Value { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WriteRangeException() : base()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WriteRangeException(string message) : base(message)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WriteRangeException(string message, Exception innerException) : base(message, innerException)
        { }

        /// <summary>
        /// The range must not be null, because MyMsg reads its Address while the base is being
        /// built, before this body runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WriteRangeException(Microsoft.Office.Interop.Excel.Range range, object value) : base(MyMsg(range, value))
        {
            Range = range;
            Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WriteRangeException(Microsoft.Office.Interop.Excel.Range range, object value, Exception innerException) : base(MyMsg(range, value), innerException)
        {
            Range = range;
            Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WriteRangeException(Microsoft.Office.Interop.Excel.Range range, object value, string message) : base(message)
        {
            Range = range;
            Value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WriteRangeException(Microsoft.Office.Interop.Excel.Range range, object value, string message, Exception innerException) : base(message, innerException)
        {
            Range = range;
            Value = value;
        }

        // A constructor is needed for serialization when an exception propagates from a remoting server to the client.
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WriteRangeException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }

        /// <summary>
        /// Non-null values appear through their string form, so writing 42 yields "Cannot write
        /// value of 42 to " followed by the range address.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static string MyMsg(Microsoft.Office.Interop.Excel.Range rng, object value)
        {

            if (object.Equals(value, null))
                return $"Cannot write null value to {rng.Address}.";

            return $"Cannot write value of {value} to {rng.Address}.";

        }
    }

}
