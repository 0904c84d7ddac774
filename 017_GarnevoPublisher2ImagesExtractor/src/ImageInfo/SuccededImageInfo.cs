/*
 * Records a saved image's file name and its placement on the page, and serializes them as one
 * pipe-separated line after the base flag.
 */
using System.Globalization;

namespace Garnevo.Publisher2.ImagesExtractor.ImageInfo {
    internal class SuccededImageInfo : ImageInfoBase {
        private const string SerializeFormat = "{0}|{1}|{2}|{3}|{4}|{5}";
        public string FileName { get; private set; }
        public double Left { get; private set; }
        public double Bottom { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }

        /// <summary>
        /// Numbers use a comma as the decimal separator, so a left value of 12.5 prints as "12,5"
        /// and a full line reads like "True|img001.jpg|12,5|300|200|150"; the pipe stays the only
        /// field separator.
        /// </summary>
        public static readonly NumberFormatInfo DoubleFormat = new NumberFormatInfo() { NumberDecimalSeparator = "," };

        public SuccededImageInfo(string fileName, double left, double bottom, double width, double height) : base(true) {
            FileName = fileName;
            Left = left;
            Bottom = bottom;
            Width = width;
            Height = height;
        }

        public override string Serialize() {
            return string.Format(SerializeFormat, base.Serialize(), FileName, Left.ToString(DoubleFormat),
                Bottom.ToString(DoubleFormat), Width.ToString(DoubleFormat),
                    Height.ToString(DoubleFormat));
        }
    }
}
