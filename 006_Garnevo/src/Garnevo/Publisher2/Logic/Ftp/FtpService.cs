using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Garnevo.Utilities.Operations;

namespace Garnevo.Publisher2.Logic.Ftp
{
    /// <summary>
    /// Talks to the upload server: checks that it can be logged in to and that a folder is there
    /// (creating it when asked), and keeps the operations that run against it.
    /// </summary>
    internal class FtpService
    {
        private readonly List<BackgroundOperation> operations = new List<BackgroundOperation>();
        private FtpInfo connection;
        private FtpWebRequest currentRequest;

        public IEnumerable<BackgroundOperation> Operations
        {
            get { lock (operations) return operations.ToArray(); }
        }

        public void OperationAccepted(BackgroundOperation operation)
        {
            lock (operations) operations.Add(operation);
        }

        public void OperationExecutionCompleted(BackgroundOperation operation)
        {
            lock (operations) operations.Remove(operation);
        }

        /// <summary>
        /// Logs in and lists the server's root; later folder checks use the same connection.
        /// </summary>
        public FtpBase.FtpResult CheckConnection(FtpInfo info)
        {
            connection = info;
            return Send(info.ServerUri, WebRequestMethods.Ftp.ListDirectory);
        }

        /// <summary>
        /// Lists the folder on the last checked server; a missing folder is made when create is set.
        /// </summary>
        public FtpBase.FtpResult CheckFolderStructure(string folder, bool create)
        {
            if (connection == null)
                return new FtpBase.FtpResult { Succeeded = false };
            Uri uri = new Uri(connection.ServerUri, folder);
            FtpBase.FtpResult result = Send(uri, WebRequestMethods.Ftp.ListDirectory);
            if (!result.Successful() && create)
                result = Send(uri, WebRequestMethods.Ftp.MakeDirectory);
            return result;
        }

        public void Cancel()
        {
            FtpWebRequest request = currentRequest;
            if (request != null) request.Abort();
        }

        private FtpBase.FtpResult Send(Uri uri, string method)
        {
            var request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.UsePassive = connection.PassiveMode;
            if (!string.IsNullOrEmpty(connection.UserName))
                request.Credentials = new NetworkCredential(connection.UserName, connection.Password);
            currentRequest = request;
            try
            {
                using (var response = (FtpWebResponse)request.GetResponse())
                    return new FtpBase.FtpResult { Succeeded = true };
            }
            catch (WebException ex)
            {
                return new FtpBase.FtpResult { Succeeded = false };
            }
            finally
            {
                currentRequest = null;
            }
        }
    }
}
