using System;
using System.Net;
using System.Net.Sockets;

namespace Garnevo.Utilities.Reporting
{
    /// <summary>
    /// Sorts errors: those the remote server or the network caused are shown to the user, the rest
    /// are logged.
    /// </summary>
    public class ValidationNode
    {
        public bool ReportIsRemote(Exception error)
        {
            for (Exception e = error; e != null; e = e.InnerException)
            {
                if (e is WebException || e is SocketException)
                    return true;
            }
            return false;
        }

        public string GetMessageText(Exception error)
        {
            Exception e = error;
            while (e.InnerException != null) e = e.InnerException;
            return e.Message;
        }
    }
}
