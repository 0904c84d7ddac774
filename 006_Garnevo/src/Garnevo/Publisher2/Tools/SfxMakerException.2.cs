/*
 * Exception for self-extractor building on ApplicationException, taking a message or a message and
 * an inner exception; Type returns one string decoded by StringDecoder.qfy.
 */
namespace Garnevo.Publisher2.Tools
{
    internal class SfxMakerException : System.ApplicationException, ___codefort.IExceptionType
    {
        public string Type { get { return ___codefort.StringDecoder.qfy("lYGr^TZM\u001FzG\\ZOKVPQ"); } }
        public SfxMakerException(string message)
            : base(message)
        {
        }
        public SfxMakerException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
