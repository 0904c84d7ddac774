/*
 * Compares files during a sync and applies each change the sync produces. Compare treats a side
 * that is missing as a content difference and passes two present files to the base comparison.
 * OnApplyingChange creates a directory when the source is null. Otherwise it copies the item, and
 * for a file it checks that the copied length matches the source length read before the copy.
 * GetFtpInfo walks the uploaded FTP folder tree by a slash-separated path, holding a lock on the
 * root folder while it walks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using App.Files2;
using App.Ftp2;
using Atp.IO;
using Garnevo.Publisher2.Logic.Ftp;

namespace Sync.Comparison
{
    internal class FileComparer2 : FileComparer
    {
        private readonly TransferSession _localInfoSource;
        private readonly FtpUploadInfo _remoteInfoSource;

        public FileComparer2(TransferSession a, FtpUploadInfo b) : base()
        {
            
            _localInfoSource = a;
            _remoteInfoSource = b;
        }

        /// <summary>
        /// Both null gives Equal, exactly one null gives ContentDifference, and two files go to
        /// CompareFiles.
        /// </summary>
        public override FileComparisonResult Compare(IFileInfo a, IFileInfo b)
        {
            if (a == null && b == null)
                return FileComparisonResult.Equal;

            if (a == null && b != null)
                return FileComparisonResult.ContentDifference;

            if (a != null && b == null)
                return FileComparisonResult.ContentDifference;

            return a != null && b != null ? CompareFiles(a, b) : FileComparisonResult.ContentDifference;
         }

        public void OnApplyingChange(object sender, SyncApplyingChangeEventArgs args)
        {
            // Checking cancellation first means a cancelled sync throws OperationCanceledException
            // before anything is created or copied.
            args.CancellationToken.ThrowIfCancellationRequested();

            // A null source stands for a directory, which is created under
            // DestinationDirectoryInfo with the name args.Name.
            if (args.SourceFileInfo == null)
            {
                args.DestinationDirectoryInfo.CreateSubdirectory(args.Name);
            }
            else
            {                
                if (args.SourceFileInfo.Type == FileSystemInfoType.File)
                {
                    uint localSize;
                    long localDate;
                    // The size is read before the copy. If reading it fails, it stays 0.
                    ExtractSizeAndDate(args.SourceFileInfo, out localSize, out localDate);
                                          
                    args.SourceFileInfo.CopyTo(args);

                    try
                    {
                        // A missing destination counts as 0 bytes. For example, a 1024-byte source
                        // with a 1024-byte copy passes, while a missing destination gives 0 ≠ 1024
                        // and throws.
                        var finalTransferedSize = args.DestinationFileInfo == null
                            ? 0
                            : new FileInfo(args.DestinationFileInfo.FullName).Length;

                        // A size mismatch is raised as InvalidDataException, which the catch below
                        // (for a size that can't be looked up) lets through, so the change fails.
                        if (localSize != finalTransferedSize)
                            throw new InvalidDataException("Size problem");

                        // Refresh makes the destination's cached metadata reflect the new file.
                        args.DestinationFileInfo?.Refresh();
                    }
                    catch (IOException e)
                    {
                        // Only logged, so the change still counts as applied.
                        Logger.Warn("Couldn't lookup size.", e);
                    }
                }
                else 
                    args.SourceFileInfo.CopyTo(args);
            }
        }

          private FileEntry GetFtpInfo(string path)
        {
            // Empty pieces are dropped, so "/a//b/" becomes "a", "b". An empty path returns the
            // root's Info.
            var pathPieces = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            var result = _remoteInfoSource.RootFolder;
            
            lock (result)
            foreach (var piece in pathPieces)
                if ((result = result.Children.Where(f => f.Info != null).FirstOrDefault(f => f.Info.Name == piece)) == null)
                    break;

            return result?.Info;
        }

        private static void ExtractSizeAndDate(IFileInfo a, out uint size, out long date)
        {
            // Zeroing first gives defined outputs when a is null or a read throws. If
            // LastWriteTimeUtc throws, size keeps its value and date stays 0.
            size = 0;
            date = 0;

            if (a == null)
                return;

            try
            {
                size = (uint) a.Length;
                date = a.LastWriteTimeUtc.Ticks;
            }
            catch (Exception e)
            {
                // ignored
            }
        }
    }
}
