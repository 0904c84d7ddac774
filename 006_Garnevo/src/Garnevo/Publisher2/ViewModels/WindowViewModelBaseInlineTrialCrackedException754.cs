/*
 * Exception derived from ApplicationException that has only a parameterless constructor. Each read
 * of Type decodes seven short strings with StringDecoder.qfy and concatenates them in array order
 * on every access.
 */
using System.Linq;

namespace Garnevo.Publisher2.ViewModels
{
    internal class WindowViewModelBaseInlineTrialCrackedException754 : System.ApplicationException, ___codefort.IExceptionType
    {
        public string Type
        {
            get
            {
                object[] parts = new object[] { ___codefort.StringDecoder.qfy("t"), ___codefort.StringDecoder.qfy("\u000F"), ___codefort.StringDecoder.qfy("|"), ___codefort.StringDecoder.qfy("\r"), ___codefort.StringDecoder.qfy("\u000E"), ___codefort.StringDecoder.qfy("k"), ___codefort.StringDecoder.qfy("E") };
                return string.Concat(parts.Select(item => item));
            }
        }
        public WindowViewModelBaseInlineTrialCrackedException754()
        {
        }
    }
}
