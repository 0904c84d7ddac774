// Stand-in for TallComponents' PDF rasterizer Rectangle (outside library, not served by any
// registry): a box in page units given by its lower-left corner and size.
namespace TallComponents.PDF.Rasterizer
{
    public class Rectangle
    {
        public Rectangle(float left, float bottom, float width, float height)
        {
            Left = left;
            Bottom = bottom;
            Width = width;
            Height = height;
        }

        public float Left { get; private set; }
        public float Bottom { get; private set; }
        public float Width { get; private set; }
        public float Height { get; private set; }
    }
}
