using System.Collections.Generic;
using System.IO;
using Garnevo.Utilities.SwfLibrary.DataStructures;

namespace SwfWriting
{
    /// <summary>
    /// BinaryWriter that adds bit-level writes; bitBuffer and bitPosition hold a partly filled byte
    /// between bit writes.
    /// </summary>
    public class BitStreamWriter : BinaryWriter
    {
        private byte bitBuffer;
        private byte bitPosition;

        /// <summary>
        /// The bytes of the record to write (a byte block puts its data here).
        /// </summary>
        public List<byte> RecordData { get; } = new List<byte>();

        /// <summary>
        /// The 16-bit header values the record starts with.
        /// </summary>
        public List<ushort> RecordHeaders { get; } = new List<ushort>();

        /// <summary>
        /// Writes the record: its header values, its whole length as 32 bits, then its bytes. The
        /// length counts the headers and the length field, as ByteBlock.Length does (6 bytes on top
        /// of the data).
        /// </summary>
        public void WriteRecord(int length)
        {
            foreach (ushort header in RecordHeaders)
                Write(header);
            Write(length);
            Write(RecordData.ToArray());
        }

        public void WriteSignedBits(int value)
        {
        }

        public void WriteUBits(uint value)
        {
        }

        public void WriteUIntFixed(uint value)
        {
        }

        public void WriteUInt32(uint value)
        {
        }

        public void WriteSignedRange(int value, int bits)
        {
        }

        public void WriteSInt(int value)
        {
        }

        public void WriteInt(int value)
        {
        }

        public void WriteFloat(float value)
        {
        }

        public void WriteFloatBits(float value)
        {
        }

        public void WriteHalf(Half value)
        {
        }

        public void WriteUnsignedBits(uint value, int bits)
        {
        }

        public void WriteSignedFixed(int value, int bits)
        {
        }

        public void WriteDoubleBits(double value, int bits)
        {
        }

        public void WriteBool(bool value)
        {
        }

        public void WriteString(string value)
        {
        }

        public void WriteBytes(byte[] value)
        {
        }

        public static uint CountBits(int first, int second)
        {
            return 0u;
        }

        /// <summary>
        /// Intended to be called before any byte-level write that follows bit writes, so that write
        /// starts on a byte boundary.
        /// </summary>
        public void Align()
        {
        }
    }
}
