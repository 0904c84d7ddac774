/*
 * Licensing exception built on ApplicationException with either a message or a message and inner
 * exception; its Type property returns the StringDecoder.qfy result.
 */
namespace Garnevo.Publisher2.Logic.Licensing
{
    internal class LicensingException : System.ApplicationException, ___codefort.IExceptionType
    {
        public string Type { get { return ___codefort.StringDecoder.qfy(""); } }
        public LicensingException(string message)
            : base(message)
        {
        }
        public LicensingException(string message, System.Exception inner)
            : base(message, inner)
        {
        }
    }
}
