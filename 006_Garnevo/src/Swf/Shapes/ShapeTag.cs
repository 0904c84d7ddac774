/*
 * Builds a shape tag from a reader. It takes fill and line objects from the reader and writes the
 * line's shape records into a temporary writer. It then splits the resulting bytes back into
 * SwfTag records, each a two-byte header followed by a body whose length the header reports. Write
 * later replays those records in order. IsEnabled mirrors hasAlpha, and shapeWithStyle is passed
 * to both writing and parsing so both use one record layout.
 */
using System.Collections.Generic;
using SwfReading;
using SwfWriting;

namespace Swf.Shapes
{
    public class ShapeTag
    {
        bool isEnabled;
        ShapeCollections.ShapeCollection2 fill;
        Ink.Document.Drawing2 line;
        uint width;
        uint height;
        List<SwfTags.SwfTag> records;
        public bool IsEnabled
        {
            get => isEnabled;
            set => isEnabled = value;
        }
        public ShapeCollections.ShapeCollection2 Fill
        {
            get => fill;
            set => fill = value;
        }

        public Ink.Document.Drawing2 Line
        {
            get => line;
            set => line = value;
        }
        public uint Width
        {
            get => width;
            set => width = value;
        }
        public uint Height
        {
            get => height;
            set => height = value;
        }
        public List<SwfTags.SwfTag> Records
        {
            get => records;
            set => records = value;
        }
        /// <summary>
        /// This is zero when no records were parsed, for example when the reader gave no line or
        /// the line had no shape records.
        /// </summary>
        public int RecordCount => records?.Count?? 0;
        public ShapeTag(DataReader content, bool hasAlpha, bool shapeWithStyle)
        {
            isEnabled = hasAlpha;
            // The as cast yields null for a value of another type, so fill and line can stay null
            // without an exception.
            fill = content.QLhMSzcgkp3if7KvJmIz as ShapeCollections.ShapeCollection2;
            line = content.ysFMKQcgVuyE8r4exRf5 as Ink.Document.Drawing2;
            if (line != null)
            {
                var dS = line;
                if (dS.YvSMSAcgY7JaEAfdmpFK != null)
                {
                    var swfWriter = new BitStreamWriter();
                    foreach(var shapeRecord in dS.YvSMSAcgY7JaEAfdmpFK)
                    {
                        shapeRecord.Write(swfWriter, shapeWithStyle);
                    }

                    var s = swfWriter.vvac6Fcgnkq8hKMrpZPh();
                    records = new List<SwfTags.SwfTag>();
                    int offset = 0;
                    var data = s.data;
                    var u = new byte[2];
                    // Each pass consumes one record of two header bytes plus bodyLength body
                    // bytes. With a body of 4, offset moves from 0 to 6.
                    while (offset < data.Count)
                    {
                        u[0] = data[offset];
                        u[1] = data[offset + 1];
                        var sub = new List<byte>();
                        sub.Add(u[0]);
                        sub.Add(u[1]);
                        // The first parse sees only the header and serves to learn bodyLength. The
                        // record is parsed again below once the body bytes are appended.
                        var shaperecord = SwfTags.SwfTag.x3scc8cghh8ec7sgDRk3(sub, shapeWithStyle);
                        int bodyLength = shaperecord.Y03sVKcgp8tMqrIllP5k;
                        for (int i = 0; i < bodyLength; i++)
                        {
                            sub.Add(data[offset + 2 + i]);
                        }
                        shaperecord = SwfTags.SwfTag.x3scc8cghh8ec7sgDRk3(sub, shapeWithStyle);
                        offset += 2 + bodyLength;
                        records.Add(shaperecord);
                    }
                }
            }
        }

        public void Write(BitStreamWriter swfWriter)
        {
            // This does nothing when records is null. Otherwise it writes each record in the order
            // it was parsed.
            records?.ForEach(shapeRecord => shapeRecord.Write(swfWriter));
        }
    }
}
