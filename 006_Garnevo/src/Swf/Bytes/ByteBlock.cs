/*
 * Wraps a raw byte payload and writes it out as a single record tagged 1002.
 */
using SwfReading;

namespace Swf.Bytes
{
    public class ByteBlock
    {
        byte[] data;
        public byte[] Data
        {
            get { return data; }
            set { data = value; }
        }

        public int Length => 6 + data.Length;

        public ByteBlock() { }

        public ByteBlock(DataReader content, int version)
        {

        }

        public void Serialize(SwfWriting.BitStreamWriter swfWriter)
        {
            // The writer's record buffers may still hold earlier content, so each is cleared
            // before filling. Length then adds six to the payload size, so 10 bytes give 16.
            swfWriter.RecordData.Clear();
            swfWriter.RecordData.AddRange(data);
            swfWriter.RecordHeaders.Clear();
            swfWriter.RecordHeaders.Add(1002);
            swfWriter.WriteRecord(Length);
        }
    }
}
