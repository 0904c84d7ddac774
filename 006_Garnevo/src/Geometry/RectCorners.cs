/*
 * Holds a rectangle's four corners as separate points so the shape can be rotated off the axes.
 * HitTest compares these corner sets. The corners start axis-aligned from a Rect, and SetCorner
 * then rotates them in place.
 */
using System.Windows;

namespace Geometry
{
    public struct RectCorners
    {
        private Point _a;
        private Point _b;
        private Point _c;
        private Point _d;

        public Point TopLeft
        {
            get => _a;
            private set => _a = value;
        }

        public Point TopRight
        {
            get => _b;
            private set => _b = value;
        }

        public Point BottomLeft
        {
            get => _c;
            private set => _c = value;
        }

        public Point BottomRight
        {
            get => _d;
            private set => _d = value;
        }



        public RectCorners(Rect rect)
        {
            _a = new Point(rect.Left, rect.Top);
            _b = new Point(rect.Left + rect.Width, rect.Top);
            // The third field is the bottom-left corner and backs BottomLeft.
            _c = new Point(rect.Left, rect.Top + rect.Height);
            // The fourth field is the bottom-right corner and backs BottomRight.
            _d = new Point(rect.Left + rect.Width, rect.Top + rect.Height);
        }

        /// <summary>
        /// Rotates every corner by angle radians about center with the standard rotation formula.
        /// For example, angle π/2 about (0,0) moves (1,0) to (0,1). After rotation the corner names
        /// keep their original meaning. Because this is a struct, calling it on a copy leaves the
        /// original unchanged.
        /// </summary>
        public void SetCorner(double angle, Point center)
        {
            var cos = System.Math.Cos(angle);
            var sin = System.Math.Sin(angle);
            var points = new[] { _a, _b, _c, _d };
            for (int i = 0; i < 4; i++)
            {
                var v = points[i];
                var rotated = new Point(
                    center.X + (v.X - center.X) * cos - (v.Y - center.Y) * sin,
                    center.Y + (v.X - center.X) * sin + (v.Y - center.Y) * cos);
                points[i] = rotated;
            }
            _a = points[0];
            _b = points[1];
            _c = points[2];
            _d = points[3];
        }
    }
}
