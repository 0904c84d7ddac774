/*
 * Holds a fill style's solid flag, colour, opacity and mode as plain settable values. The
 * constructor derives only the mode, from its lengthWise flag. Every accessor, the constructor and
 * Write carry NoInlining, so the JIT keeps each one as a real call.
 */
using System.Runtime.CompilerServices;
using SwfReading;
using SwfWriting;

namespace Swf.Tags
{
    public class FillStyle
    {
        private bool isSolid;
        private uint color;
        private uint opacity;
        private int mode;

        public bool IsSolid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isSolid; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isSolid = value; }
        }

        public uint Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return color; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { color = value; }
        }

        public uint Opacity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return opacity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { opacity = value; }
        }

        public int Mode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mode; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { mode = value; }
        }

        /// <summary>
        /// Ordinal is a read-only alias that returns the same field as Mode.
        /// </summary>
        public int Ordinal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return mode; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FillStyle(DataReader content, bool lengthWise)
        {
            // A true lengthWise gives mode 0 and false gives 1. The other fields keep their
            // defaults of false and 0 until they are set.
            mode = lengthWise ? 0 : 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Write(BitStreamWriter swfWriter)
        {
        }
    }
}
