// Stand-in for the Atp library's file synchronisation types (Atp.IO; the library is not served
// here): the file entries a synchronisation compares and copies, and the comparer it asks.
using System;
using System.Threading;
using log4net;

namespace Atp.IO
{
    public enum FileComparisonResult
    {
        Equal,
        ContentDifference
    }

    public enum FileSystemInfoType
    {
        File,
        Directory
    }

    /// <summary>
    /// A file or folder on one side of a synchronisation.
    /// </summary>
    public interface IFileInfo
    {
        string Name { get; }

        string FullName { get; }

        FileSystemInfoType Type { get; }

        long Length { get; }

        DateTime LastWriteTimeUtc { get; }

        void Refresh();

        /// <summary>
        /// Creates the named folder under this folder.
        /// </summary>
        IFileInfo CreateSubdirectory(string name);

        /// <summary>
        /// Copies this file into the change's destination folder under the change's name and sets
        /// the change's DestinationFileInfo.
        /// </summary>
        void CopyTo(SyncApplyingChangeEventArgs change);
    }

    /// <summary>
    /// One change the synchronisation is about to apply: Name under DestinationDirectoryInfo gets
    /// SourceFileInfo, or becomes a folder when there is no source file.
    /// </summary>
    public class SyncApplyingChangeEventArgs : EventArgs
    {
        public SyncApplyingChangeEventArgs(string name, IFileInfo sourceFileInfo, IFileInfo destinationDirectoryInfo, CancellationToken cancellationToken)
        {
            Name = name;
            SourceFileInfo = sourceFileInfo;
            DestinationDirectoryInfo = destinationDirectoryInfo;
            CancellationToken = cancellationToken;
        }

        public string Name { get; private set; }

        public IFileInfo SourceFileInfo { get; private set; }

        public IFileInfo DestinationDirectoryInfo { get; private set; }

        public IFileInfo DestinationFileInfo { get; set; }

        public CancellationToken CancellationToken { get; private set; }
    }

    /// <summary>
    /// The local side of a transfer: the files a synchronisation sends.
    /// </summary>
    public class TransferSession
    {
    }

    /// <summary>
    /// Progress of a copy: the bytes sent so far of all that is to be sent.
    /// </summary>
    public class FileSystemProgressEventArgs : EventArgs
    {
        public long TotalBytesTransferred { get; set; }

        public long TotalBytesToTransfer { get; set; }
    }

    /// <summary>
    /// Tells whether two entries differ; by default a copy b of a file a is equal when it has a's
    /// length and was written no earlier than a (to the second), as a copy made after a's last
    /// change is.
    /// </summary>
    public abstract class FileComparer
    {
        protected static readonly ILog Logger = LogManager.GetLogger(typeof(FileComparer));

        public virtual FileComparisonResult Compare(IFileInfo a, IFileInfo b)
        {
            return CompareFiles(a, b);
        }

        protected FileComparisonResult CompareFiles(IFileInfo a, IFileInfo b)
        {
            return a.Length == b.Length && b.LastWriteTimeUtc.Ticks / TimeSpan.TicksPerSecond >= a.LastWriteTimeUtc.Ticks / TimeSpan.TicksPerSecond
                ? FileComparisonResult.Equal
                : FileComparisonResult.ContentDifference;
        }
    }
}
