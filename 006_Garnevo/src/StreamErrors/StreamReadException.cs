/*
 * Exception carrying a message and, through the other constructors, an inner exception or two
 * StreamReader references.
 */
using System;
using System.IO;

namespace StreamErrors
{
    internal class StreamReadException : Exception
    {
        public StreamReader primaryReader;
        public StreamReader secondaryReader;

        public StreamReadException(string message)
            : base(message)
        {
        }

        public StreamReadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// Only this constructor sets the reader fields; the other two leave both null.
        /// </summary>
        public StreamReadException(string message, StreamReader primary, StreamReader secondary)
            : base(message)
        {
            this.primaryReader = primary;
            this.secondaryReader = secondary;
        }
    }
}
