using System;

namespace Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase
{
    /// <summary>
    /// Class <c>ReflectionSerializationException</c> represents the errors that occur during the execution of "Reflection.Xml Serialization" applications.
    /// </summary>
    public class ReflectionSerializationException : Exception
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ReflectionSerializationException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        public ReflectionSerializationException(string message)
            : base(message)
        {
        }
    }
}
