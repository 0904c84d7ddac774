/*
 * Settings validation exception on ApplicationException, created with a message or with a message
 * and an inner exception; Type returns one string decoded by StringDecoder.qfy.
 */
namespace Garnevo.Publisher2.Tools
{
    internal class SettingsValidationException : System.ApplicationException, ___codefort.IExceptionType
    {
        public string Type { get { return ___codefort.StringDecoder.qfy(@"lZKKVQXLi^SV[^KVPQzG\ZOKVPQ"); } }
        public SettingsValidationException(string message)
            : base(message)
        {
        }
        public SettingsValidationException(string message, System.Exception innerEx)
            : base(message, innerEx)
        {
        }
    }
}
