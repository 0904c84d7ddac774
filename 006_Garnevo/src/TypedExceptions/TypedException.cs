using System;

namespace TypedExceptions
{
    /// <summary>
    /// Default Publication Exception.
    /// </summary>
    public class TypedException : Exception
    {
        /// <summary>
        /// Default Publication Exception Type
        /// </summary>
        public string Type { get; }
        /// <summary>
        /// Default Publication Exception constructor.
        /// </summary>
        /// <param name="message">message</param>
        public TypedException(string message) : base(message)
        { }
        /// <summary>
        /// Default Publication Exception constructor.
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="inner">inner exception</param>
        public TypedException(string message, Exception inner)
            : base(message, inner)
        { }
    }
}
