/*
 * Gives StreamStore a memory-backed form that keeps a source FileInfo and a last write time. Its
 * overrides return fixed values: zero length, null streams for reading and writing, a null object
 * from ReadObject and no flush work; GetCapacity also returns zero. The nested MemoryEntry pairs a
 * MemoryStream with an age.
 */
using System;
using System.IO;

namespace MemoryBackedStorage
{
    public class MemoryContentSource : Persistence.Streams.StreamStore
    {
        private readonly FileInfo sourceFile;
        public long GetCapacity() { return 0; }
        private System.DateTime lastWriteTime;

        protected override long GetLength()
        {
            return 0;
        }

        protected override void OnFlush()
        {
        }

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

        public class MemoryEntry
        {
            private MemoryStream stream;
            private System.TimeSpan age;
            public MemoryStream GetStream() { return null; }
            public void SetStream(MemoryStream value) { }
            public System.TimeSpan GetAge() { return new System.TimeSpan(); }
            public void SetAge(System.TimeSpan value) { }
            public MemoryEntry(MemoryStream stream, System.TimeSpan age) { }
        }
    }
}
