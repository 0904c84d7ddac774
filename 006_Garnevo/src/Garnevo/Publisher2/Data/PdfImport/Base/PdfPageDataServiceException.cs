/*
 * Defines a three-level exception hierarchy for PDF page data work: a base exception, a converter
 * exception derived from it, and a timeout exception derived from the converter one. Each level
 * implements ITypedException through a virtual Type property that returns its own decoded string.
 * Each subclass overrides Type, so code reading Type through a base reference still gets the
 * most-derived value. The constructors only forward the message and an optional inner exception.
 */
using System;
using ___codefort;

namespace Garnevo.Publisher2.Data.PdfImport.Base
{
    internal class PdfPageDataServiceException : Exception, ITypedException
    {
        #region Constructors
        public PdfPageDataServiceException(string message) : base(message)
        { ; }
        public PdfPageDataServiceException(string message, Exception inner) : base(message, inner)
        { ; }
        #endregion

        /// <summary>
        /// Virtual so that subclasses can replace the type string.
        /// </summary>
        public virtual string Type
        {
            get
            {
                return StringDecoder.Decode("o[Yo^XZ{^K^lZMIV\\ZzG\\ZOKVPQ");
            }
        }
    }

    internal class Pdf2SwfConverterException : PdfPageDataServiceException
    {
        #region Constructors
        public Pdf2SwfConverterException(string message) : base(message)
        { ; }
        public Pdf2SwfConverterException(string message, Exception innerException)
            : base(message, innerException)
        { ; }
        #endregion

        public override string Type
        {
            get
            {
                return StringDecoder.Decode("o[Y\rlHY|PQIZMKZMzG\\ZOKVPQ");
            }
        }
    }

    /// <summary>
    /// Like its bases, this class has no parameterless constructor, so a message is always
    /// required.
    /// </summary>
    internal class Pdf2SwfConverterTimeoutException : Pdf2SwfConverterException
    {
        public override string Type
        {
            get
            {
                return StringDecoder.Decode("o[Y\rlHY|PQIZMKZMkVRZPJKzG\\ZOKVPQ");
            }
        }

        public Pdf2SwfConverterTimeoutException(string message) : base(message) { ; }
        public Pdf2SwfConverterTimeoutException(string message, Exception innerException) : base(message, innerException) { ; }
    }
}
