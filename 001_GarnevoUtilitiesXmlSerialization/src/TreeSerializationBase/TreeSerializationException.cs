/*
 * Exception for tree serialization errors, with one constructor for a message alone and one for a
 * message plus the inner exception that caused it.
 */
namespace Garnevo.Utilities.XmlSerialization.TreeSerializationBase
{
    using System;

    public class TreeSerializationException : Exception
    {
        public TreeSerializationException(string message)
            : base(message)
        {
        }

        public TreeSerializationException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}
