/*
 * Exception derived from TaskSchedulerException that has only a parameterless constructor. Each
 * read of Type decodes seven short strings with StringDecoder.qfy and concatenates them in array
 * order on every access.
 */
using System.Linq;

namespace Garnevo.Publisher2.ViewModels.Main
{
    internal class MainWindowVMInlineTrialCrackedException626 : System.Threading.Tasks.TaskSchedulerException, ___codefort.IExceptionType
    {
        public string Type
        {
            get
            {
                object[] parts = new object[] { ___codefort.StringDecoder.qfy("\u0007"), ___codefort.StringDecoder.qfy("J"), ___codefort.StringDecoder.qfy("q"), ___codefort.StringDecoder.qfy("k"), ___codefort.StringDecoder.qfy("Q"), ___codefort.StringDecoder.qfy("\u0007"), ___codefort.StringDecoder.qfy("x") };
                return string.Concat(parts.Select(item => item));
            }
        }
        public MainWindowVMInlineTrialCrackedException626()
        {
        }
    }
}
