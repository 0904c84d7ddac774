using System.IO;

namespace SwfReading
{
    /// <summary>
    /// Reads the bytes of a SWF record; a tag keeps them as its body.
    /// </summary>
    public class DataReader
    {
        public DataReader(Stream source)
        {
            var buffer = new MemoryStream();
            source.CopyTo(buffer);
            OriginalBytes = buffer.ToArray();
        }

        /// <summary>
        /// The bytes as they were read.
        /// </summary>
        public byte[] OriginalBytes { get; private set; }
    }
}
