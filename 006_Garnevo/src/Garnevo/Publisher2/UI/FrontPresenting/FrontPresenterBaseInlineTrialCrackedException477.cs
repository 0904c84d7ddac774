/*
 * Exception derived from TaskSchedulerException that has only a parameterless constructor. Each
 * read of Type decodes seven short strings with StringDecoder.qfy and concatenates them in array
 * order, so the result is rebuilt on every access.
 */
using System.Linq;

namespace Garnevo.Publisher2.UI.FrontPresenting
{
    internal class FrontPresenterBaseInlineTrialCrackedException477 : System.Threading.Tasks.TaskSchedulerException, ___codefort.IExceptionType
    {
        public string Type
        {
            get
            {
                object[] parts = new object[] { ___codefort.StringDecoder.qfy("|"), ___codefort.StringDecoder.qfy("g"), ___codefort.StringDecoder.qfy("V"), ___codefort.StringDecoder.qfy("o"), ___codefort.StringDecoder.qfy("]"), ___codefort.StringDecoder.qfy("\u000C"), ___codefort.StringDecoder.qfy("y") };
                return string.Concat(parts.Select(item => item));
            }
        }
        public FrontPresenterBaseInlineTrialCrackedException477()
        {
        }
    }
}
