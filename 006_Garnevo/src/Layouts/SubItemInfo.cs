/*
 * Describes a range inside a text item as a start index and a length. Code outside this class can
 * set Length but not StartIndex.
 */
namespace Layouts
{
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;

    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [DebuggerDisplay("{_DebuggerDisplayString}")]
    public class SubItemInfo
    {
        private int startIndex;

        private int length;

        public int StartIndex
        {
            get { return this.startIndex; }
            private set { this.startIndex = value; }
        }

        public int Length
        {
            get { return this.length; }
            set { this.length = value; }
        }

        public bool IsEmpty => true;

        public SubItemInfo(int startIndex)
        {
        }

        public SubItemInfo(int startIndex, int length)
        {
        }

        /// <summary>
        /// Returns a new instance and leaves this one unchanged. Example: StartIndex 2, Length 5
        /// and offset 3 give StartIndex 5 and Length 5 - 3 + 1 = 3.
        /// </summary>
        public SubItemInfo WithOffset(int offset)
        {
            return new SubItemInfo(this.StartIndex + offset, this.Length - offset + 1);
        }
    }
}
