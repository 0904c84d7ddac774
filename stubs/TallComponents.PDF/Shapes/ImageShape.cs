// Stand-in for a TallComponents PDF Kit image shape (outside library, not served by any
// registry): an image drawn on a page.
namespace TallComponents.PDF.Shapes
{
    public class ImageShape : Shape
    {
    }
}
