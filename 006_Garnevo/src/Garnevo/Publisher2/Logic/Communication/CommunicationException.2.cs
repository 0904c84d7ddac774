/*
 * Defines an exception for communication errors that takes a message and an optional inner
 * exception and reports a fixed type string through IExceptionType.
 */
namespace Garnevo.Publisher2.Logic.Communication
{
    using System;
    using ___codefort;

    internal class CommunicationException : Exception, IExceptionType
    {
        #region Accessors
        public string Type
        {
            get
            {
                // The type string is decoded again on every read and is not cached.
                return StringDecoder.Decode("|PRRJQV\\^KVPQzG\\ZOKVPQ");
            }
        }
        #endregion Accessors

        #region ClassLifetime
        public CommunicationException(string message)
            : base(message)
        {
        }

        public CommunicationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
        #endregion ClassLifetime
    }
}
