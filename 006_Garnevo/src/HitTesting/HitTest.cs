/*
 * Extension methods for hit testing points, segments and possibly rotated rectangles given as
 * RectCorners. The rectangle and point tests share IsPointInsideRect, which projects points onto
 * two adjacent edges. The segment test runs IsSelfIntersecting against each edge of a Rect.
 */
using System.Windows;
using Geometry;

namespace HitTesting
{
    public static class HitTest
    {
        public static bool IntersectsRect(this RectCorners r1, Rect rect)
        {
            return r1.Intersects(new RectCorners(rect));
        }

        /// <summary>
        /// True when all four corners of rect2 pass the projection test against rect1's edges, or
        /// all of rect1's corners pass against rect2's. TopLeft, TopRight and BottomRight supply
        /// two adjacent edges.
        /// </summary>
        public static bool Intersects(this RectCorners rect1, RectCorners rect2)
        {
            return
                IsPointInsideRect(rect1.TopLeft, rect1.TopRight, rect1.BottomRight,
                    new[] { rect2.TopLeft, rect2.TopRight, rect2.BottomLeft, rect2.BottomRight }) ||
                IsPointInsideRect(rect2.TopLeft, rect2.TopRight, rect2.BottomRight,
                    new[] { rect1.TopLeft, rect1.TopRight, rect1.BottomLeft, rect1.BottomRight });
        }

        public static bool IsSegmentInRect(this Point startLine, Point endLine, Rect rect)
        {
            return
                IsSelfIntersecting(startLine, endLine, rect.BottomLeft, rect.BottomRight) ||
                IsSelfIntersecting(startLine, endLine, rect.BottomRight, rect.TopRight) ||
                IsSelfIntersecting(startLine, endLine, rect.TopRight, rect.TopLeft) ||
                IsSelfIntersecting(startLine, endLine, rect.TopLeft, rect.BottomLeft);
        }

        /// <summary>
        /// p1 is the tested point and p2, p3, p4 are three consecutive corners. For example,
        /// corners (0,0), (10,0), (10,5) and point (4,2) give projections 40, within 0 to 100, and
        /// 10, within 0 to 25, so the point is inside.
        /// </summary>
        public static bool IsInsideQuad(this Point p1, Point p2, Point p3, Point p4)
        {
            return
                IsPointInsideRect(p2, p3, p4, new[] { p1 });
        }

        private static bool IsPointInsideRect(Point a, Point b, Point c, Point[] points)
        {
            var ab = GetVector(a, b);
            var bc = GetVector(b, c);

            foreach (var point in points)
            {
                var am = GetVector(a, point);
                var bm = GetVector(b, point);

                var res = ab * am;
                var res1 = bc * bm;

                // Vector times Vector is a dot product, so a point fails when its projection falls
                // before the start or past the end of either edge. An empty points array returns
                // true.
                if (res < 0 || res1 < 0 || res > ab * ab || res1 > bc * bc)
                {
                    return false;
                }
            }

            return true;
        }

        private static Vector GetVector(Point p1, Point p2)
        {
            return new Vector(p2.X - p1.X, p2.Y - p1.Y);
        }

        /// <summary>
        /// Orders each segment by X, clips both to their shared X range, and compares their Y
        /// values at its two ends. A sign change or zero in the difference means they meet. For
        /// example, (0,0)-(10,10) and (0,10)-(10,0) give (0-10)*(10-0) = -100, so the result is
        /// true.
        /// </summary>
        private static bool IsSelfIntersecting(Point x1, Point x2, Point y1, Point y2)
        {
            if (x1.X > x2.X)
            {
                var x = x1;
                x1 = x2;
                x2 = x;
            }

            if (y1.X > y2.X)
            {
                var y = y1;
                y1 = y2;
                y2 = y;
            }

            double maxX = x2.X > y2.X ? y2.X : x2.X;
            double minX = x1.X > y1.X ? x1.X : y1.X;

            if (minX > maxX)
            {
                return false;
            }

            double minY, maxY;
            // A vertical first segment has no slope, so its whole Y span stands in for its values
            // at the range ends.
            if (x1.X == x2.X)
            {
                minY = x1.Y;
                maxY = x2.Y;
                if (minY > maxY)
                {
                    var y = minY;
                    minY = maxY;
                    maxY = y;
                }
            }
            else
            {
                var k1 = (x2.Y - x1.Y) / (x2.X - x1.X);
                var b1 = x1.Y - k1 * x1.X;
                minY = k1 * minX + b1;
                maxY = k1 * maxX + b1;
            }
            double maxY1, minY1;

            if (y1.X == y2.X)
            {
                minY1 = y1.Y;
                maxY1 = y2.Y;
                if (minY1 > maxY1)
                {
                    var y = minY1;
                    minY1 = maxY1;
                    maxY1 = y;
                }

                // The result is true when the second Y span overlaps the first span.
                return minY1 <= maxY && maxY1 >= minY;
            }

            var k = (y2.Y - y1.Y)/(y2.X - y1.X);
            var b = y1.Y - k*y1.X;

            minY1 = k*minX + b;
            maxY1 = k*maxX + b;

            return (minY - minY1) * (maxY - maxY1) <= 0;

        }
    }
}
