/*
 * Exception derived from LockRecursionException that has only a parameterless constructor. Each
 * read of Type decodes five short strings with StringDecoder.qfy and concatenates them in array
 * order on every access.
 */
using System.Linq;

namespace Garnevo.Publisher2.UI.Main
{
    internal class MainWindowInlineTrialCrackedException506 : System.Threading.LockRecursionException, ___codefort.IExceptionType
    {
        public string Type
        {
            get
            {
                object[] parts = new object[] { ___codefort.StringDecoder.qfy("G"), ___codefort.StringDecoder.qfy("e"), ___codefort.StringDecoder.qfy("l"), ___codefort.StringDecoder.qfy("z"), ___codefort.StringDecoder.qfy("\u0007") };
                return string.Concat(parts.Select(item => item));
            }
        }
        public MainWindowInlineTrialCrackedException506()
        {
        }
    }
}
