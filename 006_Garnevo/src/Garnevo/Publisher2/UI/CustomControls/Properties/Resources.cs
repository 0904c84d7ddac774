using System;
using System.IO;

namespace Garnevo.Publisher2.UI.CustomControls.Properties
{
    /// <summary>
    /// The resources of the custom controls.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The colour map's picker cursor: a 32×32 cursor file of a white ring inside a black one,
        /// with its hot spot in the middle.
        /// </summary>
        public static byte[] PicSelector
        {
            get
            {
                const int size = 32, rowBytes = size / 8;
                var xor = new byte[size * rowBytes];
                var and = new byte[size * rowBytes];
                for (int y = 0; y < size; y++)
                    for (int x = 0; x < size; x++)
                    {
                        double distance = Math.Sqrt((x - 15.5) * (x - 15.5) + (y - 15.5) * (y - 15.5));
                        int index = (size - 1 - y) * rowBytes + x / 8;
                        byte bit = (byte)(0x80 >> (x % 8));
                        if (distance >= 4.5 && distance < 5.5)
                            xor[index] |= bit;          // white
                        else if (distance < 4.5 || distance >= 7)
                            and[index] |= bit;          // transparent; the rest stays black
                    }

                using (var stream = new MemoryStream())
                using (var writer = new BinaryWriter(stream))
                {
                    writer.Write((short)0); writer.Write((short)2); writer.Write((short)1);
                    writer.Write((byte)size); writer.Write((byte)size); writer.Write((byte)0); writer.Write((byte)0);
                    writer.Write((short)15); writer.Write((short)15);
                    writer.Write(40 + 8 + xor.Length + and.Length); writer.Write(22);
                    writer.Write(40); writer.Write(size); writer.Write(size * 2); writer.Write((short)1); writer.Write((short)1);
                    writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0); writer.Write(0);
                    writer.Write(0); writer.Write(0x00FFFFFF);
                    writer.Write(xor); writer.Write(and);
                    writer.Flush();
                    return stream.ToArray();
                }
            }
        }
    }
}
