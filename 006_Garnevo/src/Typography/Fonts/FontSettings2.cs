/*
 * Holds a size, a style string and a font name for an SwfTag. When written, it emits the size
 * followed by just the lengths of the two strings, not their characters. Style and FontName must
 * be assigned before WriteBody runs.
 */
namespace Typography.Fonts
{
    using Measurements;
    using SwfReading;
    using System.Runtime.CompilerServices;
    using SwfWriting;
    using SwfTags2;

    public class FontSettings2 : SwfTag
    {
        private uint size;
        private string style;
        private string fontName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public uint Size() =>
            this.size;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Size(uint value)
        {
            this.size = value;
        }

        public string FontName { [MethodImpl(MethodImplOptions.NoInlining)] get => 
            this.fontName;
            [MethodImpl(MethodImplOptions.NoInlining)] set => 
                this.fontName = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Style() =>
            this.style;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Style(string value)
        {
            this.style = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override int GetLength() => 
            12;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FontSettings2()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FontSettings2(SequenceCounter counter, DataReader reader) : base(counter, reader)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WriteBody(BitStreamWriter writer)
        {
            writer.OVpsVw7YBwE(base.aqmZflsV0Is.YwqsVn8uIdd().MtQsVDCr6mw(), this.size);
            // A null style or fontName throws NullReferenceException on .Length here, so both must
            // be set first.
            writer.JDtsV5o9rIP(base.aqmZflsV0Is.YwqsVn8uIdd().MtQsVDCr6mw(), this.style.Length);
            writer.JDtsV5o9rIP(base.aqmZflsV0Is.YwqsVn8uIdd().MtQsVDCr6mw(), this.fontName.Length);
        }
    }
}
