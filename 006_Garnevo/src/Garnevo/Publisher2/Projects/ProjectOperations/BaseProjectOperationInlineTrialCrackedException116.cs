/*
 * Exception derived from TaskSchedulerException that has only a parameterless constructor. Each
 * read of Type decodes five short strings with StringDecoder.qfy and joins them in array order.
 */
using System.Linq;

namespace Garnevo.Publisher2.Projects.ProjectOperations
{
    internal class BaseProjectOperationInlineTrialCrackedException116 : System.Threading.Tasks.TaskSchedulerException, ___codefort.IExceptionType
    {
        public string Type
        {
            get
            {
                object[] parts = new object[] { ___codefort.StringDecoder.qfy("Y"), ___codefort.StringDecoder.qfy("\u000C"), ___codefort.StringDecoder.qfy("f"), ___codefort.StringDecoder.qfy("l"), ___codefort.StringDecoder.qfy("n") };
                // Select(item => item) passes each object through unchanged, so Concat joins the
                // ToString of every part with no separator.
                return string.Concat(parts.Select(item => item));
            }
        }
        public BaseProjectOperationInlineTrialCrackedException116()
        {
        }
    }
}
