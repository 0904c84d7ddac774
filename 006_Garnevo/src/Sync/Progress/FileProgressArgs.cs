/*
 * Event data pairing a file-system progress report with a count of bytes copied.
 */
using System;
using Atp.IO;

namespace Sync.Progress
{
    class FileProgressArgs : EventArgs
    {
        public FileSystemProgressEventArgs ProgressInfo;
        public long BytesCopied;
    }
}
