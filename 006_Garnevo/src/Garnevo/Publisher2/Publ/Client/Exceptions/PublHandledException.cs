using Garnevo.Publisher2.Publ.Client.Lang;
using Garnevo.Utilities.WebRefs.Publ;

namespace Garnevo.Publisher2.Publ.Client.Exceptions
{
    public partial class PublHandledException : PublServerException
    {
        // The text the portal gave for the error.
        public static string GetErrorMessage(ErrorInfo error)
        {
            return error.Message;
        }
    }
}
