using System.Drawing;

namespace ShapeModel2
{
    /// <summary>
    /// A shape placed in a text layout block: its bounds (location and size).
    /// </summary>
    internal class ShapeInfo
    {
        public ShapeInfo(PointF location, SizeF size)
            : this(new RectangleF(location, size))
        {
        }

        public ShapeInfo(RectangleF bounds)
        {
            Size = bounds;
        }

        public RectangleF Size { get; set; }
    }
}
