using System;
using System.Collections.Generic;
using System.Net;
using FileEnumeration;
using FtpPublishing;
using LogModels;
using OperationResults;
using Permissions;
using Sync.Comparison;
using Sync.Progress;

namespace FileSystem
{
    /// <summary>
    /// The upload server as a file system: Connect logs in with the publication's FTP settings,
    /// and paths below the server root are then worked on there (the folder browser's new folders).
    /// Each operation gives a Success result, or one of type Unknown whose payload is the error.
    /// </summary>
    internal class FtpFileSystem : IFileSystem2
    {
        private FtpPublicationSettings settings;
        private FtpWebRequest currentRequest;

        /// <summary>
        /// The open publication, as registered in the ServiceLocator.
        /// </summary>
        public Collections5.IEditorSession SelectedPublication
        {
            get { return ServiceLocator.Resolve<Collections5.IEditorSession>(); }
        }

        /// <summary>
        /// Keeps the settings and logs in; the settings stay until Disconnect even when the login fails.
        /// </summary>
        public FileEnumerationResult Connect(FtpPublicationSettings settings)
        {
            this.settings = settings;
            return Send(string.Empty, WebRequestMethods.Ftp.PrintWorkingDirectory);
        }

        public FileEnumerationResult Disconnect(FtpPublicationSettings settings)
        {
            this.settings = null;
            return new FileEnumerationResult(OperationResult.Success);
        }

        public FileEnumerationResult CreateDirectory(string path, PermissionFlags flags = PermissionFlags.Default)
        {
            return Send(path, WebRequestMethods.Ftp.MakeDirectory);
        }

        public void Cancel()
        {
            FtpWebRequest request = currentRequest;
            if (request != null) request.Abort();
        }

        private FileEnumerationResult Send(string path, string method)
        {
            FileEnumerationResult result;
            // FtpPublicationSettings' == answers true for any two operands, so null is asked of object.
            if ((object)settings == null)
            {
                result = new FileEnumerationResult(OperationResult.Unknown, new InvalidOperationException("Not connected."));
                result.WritePath(path);
                return result;
            }
            int port;
            var uri = new UriBuilder(Uri.UriSchemeFtp, settings.HostName, int.TryParse(settings.Port, out port) ? port : -1, path).Uri;
            var request = (FtpWebRequest)WebRequest.Create(uri);
            request.Method = method;
            request.UsePassive = settings.PassiveMode;
            if (!string.IsNullOrEmpty(settings.UserName))
                request.Credentials = new NetworkCredential(settings.UserName, settings.Password);
            currentRequest = request;
            try
            {
                using (request.GetResponse())
                    result = new FileEnumerationResult(OperationResult.Success);
            }
            catch (WebException e)
            {
                result = new FileEnumerationResult(e.Status == WebExceptionStatus.RequestCanceled ? OperationResult.Cancel : OperationResult.Unknown, e);
            }
            finally
            {
                currentRequest = null;
            }
            result.WritePath(uri.AbsolutePath);
            return result;
        }

        // Not used by the program: no caller reaches these members.
        public uint GetPermissions() { throw new NotSupportedException(); }
        public uint GetFlags() { throw new NotSupportedException(); }
        public bool Exists() { throw new NotSupportedException(); }
        public FileEnumerationResult ListEntries() { throw new NotSupportedException(); }
        public FileEnumerationResult OpenFile(string path, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult DeleteFile(string path, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult DeleteDirectory(string path, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult ReadFile(string path, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult CopyFile(string source, string destination, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult MoveFile(string source, string destination, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult WriteFile(string path, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult CopyDirectory(string source, string destination, FileComparer2 comparer, Action<FileProgressArgs> handler = null, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult CopyDirectoryWithProgress(string source, string destination, FileComparer2 comparer, Action<FileProgressArgs> reporter, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult Rename(string oldName, string newName, PermissionFlags modifiers = PermissionFlags.Default) { throw new NotSupportedException(); }
        public List<LogEntry2> GetEntries() { throw new NotSupportedException(); }
    }
}
