using SwfWriting;

namespace Measurements
{
    /// <summary>
    /// The record header of a SWF tag: tag code and body length. A body shorter than 63 bytes
    /// takes the short two-byte form; a longer one the long form, 0x3F in the length bits
    /// followed by a 32-bit length.
    /// </summary>
    public class SequenceCounter
    {
        private const int LongLength = 0x3F;
        private readonly ushort tagCode;
        private readonly int bodyLength;

        public SequenceCounter(ushort tagCode, int bodyLength)
        {
            this.tagCode = tagCode;
            this.bodyLength = bodyLength;
        }

        public ushort TagCode
        {
            get { return tagCode; }
        }

        /// <summary>
        /// Bytes the header takes in the file: 2 or 6.
        /// </summary>
        public int Length
        {
            get { return bodyLength < LongLength ? 2 : 6; }
        }

        public void WriteValue(BitStreamWriter writer)
        {
            if (bodyLength < LongLength)
            {
                writer.Write((ushort)((tagCode << 6) | bodyLength));
                return;
            }
            writer.Write((ushort)((tagCode << 6) | LongLength));
            writer.Write(bodyLength);
        }
    }
}
