// Stand-in for a TallComponents PDF Kit shape (outside library, not served by any registry):
// one thing drawn on a page.
namespace TallComponents.PDF.Shapes
{
    public abstract class Shape
    {
    }
}
