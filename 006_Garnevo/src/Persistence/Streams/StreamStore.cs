using System.IO;

namespace Persistence.Streams
{
    /// <summary>
    /// A store of stream content; each kind (memory, file) says how long its content is, how it is
    /// opened, read and flushed.
    /// </summary>
    public abstract class StreamStore
    {
        protected abstract long GetLength();

        protected abstract void OnFlush();

        protected abstract Stream OpenRead();

        protected abstract Stream OpenWrite();

        protected abstract object ReadObject(Stream stream);
    }
}
