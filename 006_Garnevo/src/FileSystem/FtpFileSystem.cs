using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading;
using Atp.IO;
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
    /// and paths below the server root are then worked on there (the folder browser's new folders,
    /// the upload of files and the sync of a published folder).
    /// Each operation gives a Success result, or one of type Unknown whose payload is the error.
    /// </summary>
    internal class FtpFileSystem : IFileSystem2
    {
        private FtpPublicationSettings settings;
        private FtpWebRequest currentRequest;
        private CancellationTokenSource cancellation = new CancellationTokenSource();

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
            cancellation.Cancel();
            FtpWebRequest request = currentRequest;
            if (request != null) request.Abort();
        }

        /// <summary>
        /// Uploads the local file to the path on the server, replacing what is there.
        /// </summary>
        public FileEnumerationResult CopyFile(string source, string destination, PermissionFlags flags = PermissionFlags.Default)
        {
            return Send(destination, WebRequestMethods.Ftp.UploadFile, request =>
            {
                using (Stream local = File.OpenRead(source))
                using (Stream remote = request.GetRequestStream())
                    local.CopyTo(remote);
            });
        }

        public FileEnumerationResult DeleteFile(string path, PermissionFlags flags = PermissionFlags.Default)
        {
            return Send(path, WebRequestMethods.Ftp.DeleteFile);
        }

        /// <summary>
        /// Removes the folder on the server with all it holds.
        /// </summary>
        public FileEnumerationResult DeleteDirectory(string path, PermissionFlags flags = PermissionFlags.Default)
        {
            try
            {
                foreach (RemoteFile entry in List(path))
                    Check(entry.Type == FileSystemInfoType.Directory ? DeleteDirectory(entry.FullName) : DeleteFile(entry.FullName));
            }
            catch (WebException e)
            {
                return new FileEnumerationResult(OperationResult.Unknown, e);
            }
            return Send(path, WebRequestMethods.Ftp.RemoveDirectory);
        }

        /// <summary>
        /// Makes the server's folder destination hold what the local folder source holds: new files
        /// and folders are uploaded, those the comparer finds changed are replaced, and what the
        /// server has beyond them is removed. The handler hears of each change applied, with the
        /// bytes sent so far.
        /// </summary>
        public FileEnumerationResult CopyDirectory(string source, string destination, FileComparer2 comparer, Action<FileProgressArgs> handler = null, PermissionFlags flags = PermissionFlags.Default)
        {
            cancellation = new CancellationTokenSource();
            var changes = new List<SyncApplyingChangeEventArgs>();
            var progress = new FileSystemProgressEventArgs();
            try
            {
                CreateDirectory(destination);
                CollectChanges(new DirectoryInfo(source), new RemoteFile(this, destination, FileSystemInfoType.Directory, 0), true, comparer, changes);
                progress.TotalBytesToTransfer = changes.Sum(change => change.SourceFileInfo == null ? 0 : change.SourceFileInfo.Length);
                foreach (SyncApplyingChangeEventArgs change in changes)
                {
                    if (change.SourceFileInfo == null && change.DestinationFileInfo != null)
                        Check(change.DestinationFileInfo.Type == FileSystemInfoType.Directory ? DeleteDirectory(change.DestinationFileInfo.FullName) : DeleteFile(change.DestinationFileInfo.FullName));
                    else
                        comparer.OnApplyingChange(this, change);
                    if (change.SourceFileInfo != null)
                        progress.TotalBytesTransferred += change.SourceFileInfo.Length;
                    if (handler != null)
                        handler(new FileProgressArgs { ProgressInfo = progress, BytesCopied = progress.TotalBytesTransferred });
                }
            }
            catch (OperationCanceledException e)
            {
                return new FileEnumerationResult(OperationResult.Cancel, e);
            }
            catch (WebException e)
            {
                return new FileEnumerationResult(e.Status == WebExceptionStatus.RequestCanceled ? OperationResult.Cancel : OperationResult.Unknown, e);
            }
            var result = new FileEnumerationResult(OperationResult.Success);
            result.WritePath(destination);
            return result;
        }

        public FileEnumerationResult CopyDirectoryWithProgress(string source, string destination, FileComparer2 comparer, Action<FileProgressArgs> reporter, PermissionFlags flags = PermissionFlags.Default)
        {
            return CopyDirectory(source, destination, comparer, reporter, flags);
        }

        /// <summary>
        /// The changes that make the remote folder hold the local one: first the removal of what only
        /// the server has (a change with a destination file and no source), then, in the local
        /// order, each new folder (a change with no source file) and each file to send.
        /// </summary>
        private void CollectChanges(DirectoryInfo local, RemoteFile remote, bool exists, FileComparer2 comparer, List<SyncApplyingChangeEventArgs> changes)
        {
            List<RemoteFile> remoteEntries = exists ? List(remote.FullName) : new List<RemoteFile>();
            FileSystemInfo[] localEntries = local.GetFileSystemInfos();
            foreach (RemoteFile gone in remoteEntries.Where(entry => !localEntries.Any(item => item.Name == entry.Name && (item is DirectoryInfo) == (entry.Type == FileSystemInfoType.Directory))).ToList())
            {
                changes.Add(new SyncApplyingChangeEventArgs(gone.Name, null, remote, cancellation.Token) { DestinationFileInfo = gone });
                remoteEntries.Remove(gone);
            }
            foreach (FileSystemInfo item in localEntries.OrderBy(item => item.Name, StringComparer.Ordinal))
            {
                RemoteFile match = remoteEntries.FirstOrDefault(entry => entry.Name == item.Name);
                var folder = item as DirectoryInfo;
                if (folder != null)
                {
                    if (match == null)
                        changes.Add(new SyncApplyingChangeEventArgs(folder.Name, null, remote, cancellation.Token));
                    CollectChanges(folder, match ?? new RemoteFile(this, remote.FullName + "/" + folder.Name, FileSystemInfoType.Directory, 0), match != null, comparer, changes);
                }
                else
                {
                    var file = new LocalFile(this, (FileInfo)item);
                    if (comparer.Compare(file, match) != FileComparisonResult.Equal)
                        changes.Add(new SyncApplyingChangeEventArgs(file.Name, file, remote, cancellation.Token));
                }
            }
        }

        /// <summary>
        /// The files and folders in the server's folder, from its long listing (the Unix form most
        /// servers give: type and rights, links, owner, group, size, date, name).
        /// </summary>
        private List<RemoteFile> List(string folder)
        {
            FileEnumerationResult result = Send(folder.TrimEnd('/') + "/", WebRequestMethods.Ftp.ListDirectoryDetails, null, response =>
            {
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return reader.ReadToEnd();
            });
            Check(result);
            var entries = new List<RemoteFile>();
            foreach (Match line in ListingLine.Matches((string)result.ReadPayload()))
            {
                string name = line.Groups[3].Value.TrimEnd('\r');
                if (name != "." && name != "..")
                    entries.Add(new RemoteFile(this, folder.TrimEnd('/') + "/" + name, line.Groups[1].Value == "d" ? FileSystemInfoType.Directory : FileSystemInfoType.File, long.Parse(line.Groups[2].Value)));
            }
            return entries;
        }

        private static readonly Regex ListingLine = new Regex(@"^([-dl])\S*\s+\d+\s+\S+\s+\S+\s+(\d+)\s+\w+\s+\d+\s+[\d:]+\s+(.+)$", RegexOptions.Multiline);

        /// <summary>
        /// Throws the error of a failed operation.
        /// </summary>
        internal static void Check(FileEnumerationResult result)
        {
            if (result.Type == OperationResult.Cancel)
                throw new OperationCanceledException();
            if (result.Type != OperationResult.Success)
                throw result.ReadPayload() as Exception ?? new IOException(result.ReadPath());
        }

        private FileEnumerationResult Send(string path, string method, Action<FtpWebRequest> write = null, Func<FtpWebResponse, object> read = null)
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
                if (write != null)
                    write(request);
                using (var response = (FtpWebResponse)request.GetResponse())
                    result = new FileEnumerationResult(OperationResult.Success, read == null ? null : read(response));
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

        /// <summary>
        /// A published file: its copy goes to the change's folder on the server.
        /// </summary>
        private class LocalFile : IFileInfo
        {
            private readonly FtpFileSystem owner;
            private readonly FileInfo file;

            public LocalFile(FtpFileSystem owner, FileInfo file)
            {
                this.owner = owner;
                this.file = file;
            }

            public string Name { get { return file.Name; } }
            public string FullName { get { return file.FullName; } }
            public FileSystemInfoType Type { get { return FileSystemInfoType.File; } }
            public long Length { get { return file.Length; } }
            public DateTime LastWriteTimeUtc { get { return file.LastWriteTimeUtc; } }

            public void Refresh()
            {
                file.Refresh();
            }

            public IFileInfo CreateSubdirectory(string name)
            {
                throw new NotSupportedException();
            }

            public void CopyTo(SyncApplyingChangeEventArgs change)
            {
                string path = change.DestinationDirectoryInfo.FullName + "/" + change.Name;
                Check(owner.CopyFile(FullName, path));
                change.DestinationFileInfo = new RemoteFile(owner, path, FileSystemInfoType.File, Length);
            }
        }

        /// <summary>
        /// A file or folder on the server; its time is asked of the server when first read.
        /// </summary>
        private class RemoteFile : IFileInfo
        {
            private readonly FtpFileSystem owner;
            private DateTime? lastWriteTimeUtc;

            public RemoteFile(FtpFileSystem owner, string fullName, FileSystemInfoType type, long length)
            {
                this.owner = owner;
                FullName = fullName;
                Type = type;
                Length = length;
            }

            public string Name { get { return FullName.Substring(FullName.LastIndexOf('/') + 1); } }
            public string FullName { get; private set; }
            public FileSystemInfoType Type { get; private set; }
            public long Length { get; private set; }

            public DateTime LastWriteTimeUtc
            {
                get
                {
                    if (lastWriteTimeUtc == null)
                    {
                        FileEnumerationResult result = owner.Send(FullName, WebRequestMethods.Ftp.GetDateTimestamp, null, response => response.LastModified);
                        Check(result);
                        var time = (DateTime)result.ReadPayload();
                        // The server gives the time in UTC; some runtimes hand it on as local time.
                        lastWriteTimeUtc = time.Kind == DateTimeKind.Local ? time.ToUniversalTime() : DateTime.SpecifyKind(time, DateTimeKind.Utc);
                    }
                    return lastWriteTimeUtc.Value;
                }
            }

            public void Refresh()
            {
                lastWriteTimeUtc = null;
            }

            public IFileInfo CreateSubdirectory(string name)
            {
                string path = FullName + "/" + name;
                Check(owner.CreateDirectory(path));
                return new RemoteFile(owner, path, FileSystemInfoType.Directory, 0);
            }

            public void CopyTo(SyncApplyingChangeEventArgs change)
            {
                throw new NotSupportedException();
            }
        }

        // Not used by the program: no caller reaches these members.
        public uint GetPermissions() { throw new NotSupportedException(); }
        public uint GetFlags() { throw new NotSupportedException(); }
        public bool Exists() { throw new NotSupportedException(); }
        public FileEnumerationResult ListEntries() { throw new NotSupportedException(); }
        public FileEnumerationResult OpenFile(string path, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult ReadFile(string path, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult MoveFile(string source, string destination, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult WriteFile(string path, PermissionFlags flags = PermissionFlags.Default) { throw new NotSupportedException(); }
        public FileEnumerationResult Rename(string oldName, string newName, PermissionFlags modifiers = PermissionFlags.Default) { throw new NotSupportedException(); }
        public List<LogEntry2> GetEntries() { throw new NotSupportedException(); }
    }
}
