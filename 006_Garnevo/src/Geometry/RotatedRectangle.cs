/*
 * Rectangle held as four corner points, built from a System.Windows Rect, changed through
 * SetCorner with an angle and a point, and tested against another rectangle by Intersects. Because
 * it is a struct, calling SetCorner on a copy leaves the original unchanged.
 */
namespace Geometry
{
    using System.Collections.Generic;
    using System.Windows;

    internal struct RotatedRectangle
    {
        private Point pointA, pointB, pointC, pointD;

        public RotatedRectangle(Rect rect)
        {
        }

        public void SetCorner(double angle, Point point)
        { 
        }

        public bool Intersects(RotatedRectangle other)
        {
            return true;
        }

        private static bool IsSeparatingEdge(Point pointA, Point pointB, Point pointC, IEnumerable<Point> otherQuadPoints)
        {
            return true;
        }
    }
}
