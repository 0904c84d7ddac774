/*
 * Keeps a from/to position pair for a shape along with a settable depth and index, and reports the
 * distance between the two positions as a score.
 */
using SwfReading;
using SwfWriting;

namespace Swf.Records
{
    internal class ShapeBounds
    {
        readonly int fromPosition;
        readonly int toPosition;
        uint depth;
        int index;
        public uint Depth {
            get => depth;
            set => depth = value;
        }
        public int Index {
            get => index;
            set => index = value;
        }
        /// <summary>
        /// This is the span between the positions: from 10 to 25 gives 15, and it is negative when
        /// to precedes from.
        /// </summary>
        public int TheCostScore => toPosition - fromPosition;
        public ShapeBounds(DataReader content, int @from, int to)
        {
            fromPosition = @from;
            toPosition = to;
        }

        public void Write(BitStreamWriter swfWriter)
        {
        }
    }
}
