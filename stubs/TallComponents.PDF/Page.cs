// Stand-in for the TallComponents PDF Kit (not served by any registry): the page of a PDF
// document that the main program's PDF page processors are given. Only what callers use.
using System.Collections.Generic;
using TallComponents.PDF.Shapes;

namespace TallComponents.PDF
{
    public class Page
    {
        internal Page(IEnumerable<Shape> shapes)
        {
            Graphics = new PageGraphics(new ShapeCollection(shapes));
        }

        /// <summary>What is drawn on the page.</summary>
        public PageGraphics Graphics { get; private set; }

        /// <summary>A copy of the page whose shapes can be changed without changing this page.</summary>
        public object Clone(PageCloneSettings settings)
        {
            return new Page(Graphics.Shapes);
        }
    }
}
