// Stand-in for the drawing layer of a TallComponents PDF Kit page (outside library, not served by
// any registry): the shapes drawn on the page.
using TallComponents.PDF.Shapes;

namespace TallComponents.PDF
{
    public class PageGraphics
    {
        internal PageGraphics(ShapeCollection shapes)
        {
            Shapes = shapes;
        }

        public ShapeCollection Shapes { get; private set; }
    }
}
