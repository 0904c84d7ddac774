/*
 * Exception for communication failures that implements ITypedException with a fixed decoded Type
 * string. Its two constructors forward a message and an optional inner exception to Exception.
 */
using System;
using ___codefort;
namespace Garnevo.Publisher2.Logic.Communication
{
    internal class CommunicationException : Exception , ITypedException
	{
        /// <summary>
        /// Not virtual, so a derived class could only hide this value, not override it.
        /// </summary>
        public string Type
        {
            get
            {
                return StringDecoder.Decode("|PRRJQV\\^KVPQzG\\ZOKVPQ");
            }
        }

        public CommunicationException(string message) : base(message) { ;}
        public CommunicationException(string message, Exception innerException) : base(message, innerException) { ;}
	}
}
