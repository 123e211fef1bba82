/*
 * Defines an exception that reports a rejected name, carrying it in the read-only Name field
 * alongside the message and inner exception of ArgumentOutOfRangeException, so handlers catching
 * that base type also catch this one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace PiXl
{
    
    [Serializable()]
    class InvalidNameException : ArgumentOutOfRangeException
    {
        /// <summary>
        /// Set only by constructors that take a name; the parameterless and serialization
        /// constructors leave it null.
        /// </summary>
        public readonly string Name;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvalidNameException()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvalidNameException(string name)
        {
            // The base is built with its parameterless constructor here, so the message is the
            // framework's default one.
            Name = name;
        }

        /// <summary>
        /// The inner exception is passed to the base and kept as InnerException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvalidNameException(string name, Exception innerException) : base(null, innerException)
        {
            Name = name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvalidNameException(string name, string message) : base(message)
        {
            Name = name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvalidNameException(string name, string message, Exception innerException) : base(message, innerException)
        {
            Name = name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected InvalidNameException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
    
}
