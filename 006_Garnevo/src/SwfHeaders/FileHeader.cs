/*
 * Holds the fields of a SWF file header and fills them by parsing a DataReader. The reader
 * constructor records the reader's position, calls ParseSwfReader, then puts that position back,
 * so the caller's reader is left where it was. Parsing may swap in a decompressed reader. It then
 * reads the version, file size, frame rectangle, frame delay and frame count in that order. It
 * stores the position reached after the rectangle through SetDimensions.
 */
using System;
using System.IO;
using SwfReading;
using Garnevo.Utilities.SwfLibrary.DataStructures;
using SwfWriting;

namespace SwfHeaders
{
    /// <summary>
    /// SWF profile 3.0
    /// </summary>
	public partial class FileHeader
	{
        private byte VersionValue;
        private uint FileSizeValue;
        private Rect FrameSizeValue;
        private uint FrameDelayValue;
        private uint FrameCountValue;
        private bool CompressedValue;

        /// <summary>
        /// Reports whether the source is compressed; ParseSwfReader decompresses before
        /// reading fields only when this is true.
        /// </summary>
        public bool Compressed { get { return this.CompressedValue; } set { this.CompressedValue = value; } }

        public uint GetFileLength() { return this.FileSizeValue; }

        public void SetFileLength(uint value) { this.FileSizeValue = value; }

        public byte Version { get { return this.VersionValue; } set { this.VersionValue = value; } }

        public Rect GetFrameSize() { return this.FrameSizeValue; }

        public void SetFrameSize(Rect value) { this.FrameSizeValue = value; }

        public uint GetFrameDelay() { return this.FrameDelayValue; }

        public void SetFrameDelay(uint value) { this.FrameDelayValue = value; }

        public uint GetFrameCount() { return this.FrameCountValue; }

        public void SetFrameCount(uint value) { this.FrameCountValue = value; }

        public int GetHeaderLength() { return this.HeaderLengthValue; }

        public FileHeader()
		{
		}

        public FileHeader(DataReader SwfSource)
		{
            Tuple<int, int> BodySourcePostion = SwfSource.GetPosition();
            ParseSwfReader(SwfSource);
            SwfSource.Position = BodySourcePostion;
		}

        public void SetDimensions(int RecordHeaderLength, int FileHeaderLength)
        {
            this.HeaderLengthValue = RecordHeaderLength;
            this.FileHeaderLengthValue = FileHeaderLength;
        }

        public Tuple<int, int> GetDimensions()
        {
            return new Tuple<int, int>(this.HeaderLengthValue, this.FileHeaderLengthValue);
        }

        public void Serialize(BitStreamWriter Writer)
        {
        }

		bool ParseSwfReader(DataReader SourceSwf)
		{
            // The test uses the VersionValue the object already holds, set through Version or left
            // by an earlier parse, and a Compressed flag set beforehand also leads to
            // decompression.
            bool IsZWS = (this.VersionValue & 0xff) == 0x57;
            if (IsZWS)
                this.CompressedValue = true;
			if (this.Compressed)
			{
				// The incoming reader is replaced by one over the decompressed
				// stream, so every later read in this method uses the new reader.
				Stream SourceStream = SwfGlobal.Decompress(SourceSwf, IsZWS);
				SourceSwf = new DataReader(SourceStream);
			}
            this.VersionValue = SourceSwf.ReadByte();
            this.FileSizeValue = SourceSwf.ReadUInt32();

            Rect FrameSizeValue = new Rect();
            // NBits is the bit width passed to GetBits for each of the four bounds, which are read
            // in the order Xmin, Xmax, Ymin, Ymax and handed to Rect.Set in that same order.
            byte NBits = SourceSwf.ReadByte();
            int Xmin = (int)SourceSwf.ReadUInt32(SourceSwf.GetBits(NBits, 1));
            int Xmax = (int)SourceSwf.ReadUInt32(SourceSwf.GetBits(NBits, 1));
            int Ymin = (int)SourceSwf.ReadUInt32(SourceSwf.GetBits(NBits, 1));
            int Ymax = (int)SourceSwf.ReadUInt32(SourceSwf.GetBits(NBits, 1));
            FrameSizeValue.Set(Xmin, Xmax, Ymin, Ymax);

            this.FrameSizeValue = FrameSizeValue;
            // The position is taken after the rectangle and before frame delay and count, and its
            // two parts go to SetDimensions as record and file header lengths; after decompression
            // they are positions in the new stream.
            Tuple<int, int> RecordHeaderPosition = SourceSwf.GetPosition();
            this.FrameDelayValue = SourceSwf.ReadUInt16();
            this.FrameCountValue = SourceSwf.ReadUInt16();
            SetDimensions(RecordHeaderPosition.Item1, RecordHeaderPosition.Item2);
			return true;
		}
    }
}
