/*
 * ApplicationException implementing ITypedException, with message-only and
 * message-plus-inner-exception constructors; its Type decodes a fixed string through
 * StringDecoder.Decode on each get.
 */
using System;
using ___codefort;

namespace Garnevo.Publisher2.Tools
{
    internal class SfxMakerException : ApplicationException, ITypedException
    {
        public SfxMakerException(string message)
            : base(message)
        {
        }

        public SfxMakerException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public string Type
        {
            get { return StringDecoder.Decode("lYGr^TZM\u001FzG\\ZOKVPQ"); }
        }
    }
}
