// Stand-in for a TallComponents PDF Kit shape collection (outside library, not served by any
// registry): the shapes of a page in drawing order.
using System.Collections;
using System.Collections.Generic;

namespace TallComponents.PDF.Shapes
{
    public class ShapeCollection : IEnumerable<Shape>
    {
        private readonly List<Shape> shapes;

        internal ShapeCollection(IEnumerable<Shape> shapes)
        {
            this.shapes = new List<Shape>(shapes);
        }

        public void Remove(Shape shape)
        {
            shapes.Remove(shape);
        }

        public IEnumerator<Shape> GetEnumerator()
        {
            return shapes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
