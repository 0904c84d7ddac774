/*
 * Generic SWF tag that holds a header object and a raw body byte array; the reader constructor
 * takes the body from the reader's OriginalBytes, and writing emits the header and then the body.
 */
using SwfReading;
using Measurements;
using SwfWriting;

namespace SwfTags2
{
    /// <summary>
    /// SWF profile 4.3.2
    /// </summary>
    public class SwfTag
    {
        private SequenceCounter HeaderValue;
        private byte[] BodyValue;
        public SequenceCounter Header 
        {
            get { return this.HeaderValue; }
            set 
            {
                this.HeaderValue = value;
            }
        }
        public byte[] Body { get { return this.BodyValue; } set { this.BodyValue = value; } }

        protected virtual int GetLength()
        {
            // Header and Body must both be set, because the length adds the header's Length to the
            // body array's length.
            return this.HeaderValue.Length + this.BodyValue.Length;
        }

        public int GetTagType() { return this.HeaderValue.TagCode; }

        /// <summary>
        /// Uses the runtime type, so a subclass reports its own class name.
        /// </summary>
        public string GetTagName() { return this.GetType().Name; }

        public void SetTagName(string value) { }

        public SwfTag()
        {
        }

        public SwfTag(SequenceCounter Header)
        {
            this.HeaderValue = Header;
        }

        public SwfTag(SequenceCounter Header, DataReader RecordHeader, bool CopyData = true)
        {
            this.HeaderValue = Header;
            this.BodyValue = RecordHeader.OriginalBytes;
        }

        public void WriteContent(BitStreamWriter Writer)
        {
            this.WriteBody(Writer);
        }

        protected virtual void WriteBody(BitStreamWriter Writer)
        {
            // The header is written first and the body bytes follow it; a subclass that overrides
            // WriteBody replaces both.
            this.HeaderValue.WriteValue(Writer);
            Writer.Write(this.BodyValue);
        }
    }
}
