namespace Garnevo.Utilities.SwfLibrary.Abc
{
    using System.IO;
    using System.Text;

    /// <summary>
    /// The primitive encodings of the ABC file format. u30, u32 and s32 share one variable-length
    /// form: one to five bytes, seven bits each, low bits first, a set high bit meaning that another
    /// byte follows. s24 is three bytes, little-endian; d64 an IEEE double, little-endian; a
    /// string is its UTF-8 byte count as a u30, then the bytes.
    /// </summary>
    public static class TypeEncoding
    {
        /// <summary>
        /// Reads the full 32 bits, so it serves u32 as well; a fifth byte always ends the value.
        /// </summary>
        public static uint ReadU30Value(BinaryReader input)
        {
            uint result = 0;
            for (int shift = 0; shift < 35; shift += 7)
            {
                byte b = input.ReadByte();
                result |= (uint)(b & 0x7F) << shift;
                if ((b & 0x80) == 0)
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the shortest form, so a value of 0x80000000 or more takes five bytes.
        /// </summary>
        public static void WriteU30Value(uint value, BinaryWriter output)
        {
            do
            {
                byte b = (byte)(value & 0x7F);
                value >>= 7;
                output.Write(value != 0 ? (byte)(b | 0x80) : b);
            }
            while (value != 0);
        }

        /// <summary>
        /// The number of bytes WriteU30Value takes for the value.
        /// </summary>
        public static uint GetU30Size(uint value)
        {
            uint size = 1;
            while ((value >>= 7) != 0)
            {
                size++;
            }
            return size;
        }

        /// <summary>
        /// An s32 is read as its 32-bit pattern, the way the pool writes it, so -1 is five bytes.
        /// </summary>
        public static int ReadInt(BinaryReader input)
        {
            return (int)ReadU30Value(input);
        }

        public static int ReadS24Value(BinaryReader input)
        {
            int value = input.ReadByte() | (input.ReadByte() << 8) | (input.ReadByte() << 16);
            return (value << 8) >> 8;
        }

        public static void WriteS24Value(int value, BinaryWriter output)
        {
            output.Write((byte)value);
            output.Write((byte)(value >> 8));
            output.Write((byte)(value >> 16));
        }

        public static double ReadD64(BinaryReader input)
        {
            return input.ReadDouble();
        }

        public static string ReadStringInfo(BinaryReader input)
        {
            int length = (int)ReadU30Value(input);
            byte[] bytes = input.ReadBytes(length);
            if (bytes.Length != length)
            {
                throw new EndOfStreamException();
            }
            return Encoding.UTF8.GetString(bytes);
        }

        public static void WriteStringInfo(string value, BinaryWriter output)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            WriteU30Value((uint)bytes.Length, output);
            output.Write(bytes);
        }
    }
}
