/*
 * ApplicationException subtype for image conversion failures that implements ITypedException.
 * Unlike the sibling exceptions, its Type returns an empty string. It offers all four usual
 * exception constructors.
 */
using System;
using System.Runtime.Serialization;
using ___codefort;
namespace Garnevo.Publisher2.Tools
{
    internal class SwfToImageConverterException : ApplicationException , ITypedException
    {
        #region Constructors
        public SwfToImageConverterException()
        { ; }

        public SwfToImageConverterException(string message)
            : base(message)
        { ; }

        public SwfToImageConverterException(string message, Exception innerException)
            : base(message, innerException)
        { ; }

        /// <summary>
        /// The protected (SerializationInfo, StreamingContext) constructor lets runtime
        /// serialization rebuild the exception from stored data.
        /// </summary>
        protected SwfToImageConverterException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { ; }

        public string Type
        {
            get
            {
                return string.Empty;
            }
        }
        #endregion
    }
}
