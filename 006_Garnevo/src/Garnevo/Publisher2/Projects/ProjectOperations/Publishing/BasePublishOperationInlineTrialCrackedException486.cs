/*
 * Exception derived from AggregateException that has only a parameterless constructor. Each read
 * of Type decodes five short strings with StringDecoder.qfy and joins them in array order.
 */
using System.Linq;

namespace Garnevo.Publisher2.Projects.ProjectOperations.Publishing
{
    internal class BasePublishOperationInlineTrialCrackedException486 : System.AggregateException, ___codefort.IExceptionType
    {
        public string Type
        {
            get
            {
                object[] parts = new object[] { ___codefort.StringDecoder.qfy("Q"), ___codefort.StringDecoder.qfy("V"), ___codefort.StringDecoder.qfy("~"), ___codefort.StringDecoder.qfy("O"), ___codefort.StringDecoder.qfy("u") };
                // Select(item => item) passes each object through unchanged, so Concat joins the
                // ToString of every part with no separator.
                return string.Concat(parts.Select(item => item));
            }
        }
        public BasePublishOperationInlineTrialCrackedException486()
        {
        }
    }
}
