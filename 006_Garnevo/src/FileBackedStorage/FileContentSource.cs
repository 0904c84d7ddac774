/*
 * Gives StreamStore a file-backed form over a source and a target FileInfo. Each override here
 * answers with a fixed value: a length of zero, null for the read stream, the write stream and the
 * object read from a stream, and no work on flush. The nested CachedFileEntry groups a name, a
 * target path and a duration.
 */
using System.IO;

namespace FileBackedStorage
{
    public class FileContentSource : Persistence.Streams.StreamStore
    {
        private readonly FileInfo sourceFile;
        private readonly FileInfo targetFile;

        protected override long GetLength()
        {
            return 0;
        }

        protected override void OnFlush()
        {
        }

        /// <summary>
        /// A caller of OpenRead or OpenWrite gets null back, so any use of the result needs a null
        /// check first.
        /// </summary>
        protected override Stream OpenRead()
        {
            return null;
        }

        protected override Stream OpenWrite()
        {
            return null;
        }

        protected override object ReadObject(Stream stream)
        {
            return null;
        }

        public class CachedFileEntry
        {
            private string name;
            private string targetPath;
            private System.TimeSpan duration;
            public string GetName() { return null; }
            public void SetName(string value) { }
            public string TargetPath
            {
                get
                {
                    return null;
                }
                set
                {
                }
            }
            public System.TimeSpan GetDuration() { return new System.TimeSpan(); }
            public void SetDuration(System.TimeSpan value) { }
            public CachedFileEntry(string name, string targetPath, System.TimeSpan duration) { }
        }
        private System.DateTime lastWriteTime;
    }
}
