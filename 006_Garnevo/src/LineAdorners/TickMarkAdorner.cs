/*
 * Draws a horizontal line across the middle of the adorned element with a short vertical tick at
 * its right end, but only while IsLineVisible is true. The pen and the tick geometry are built
 * once, frozen and shared by every instance. Each render reads the element's current size, so
 * changing the flag or calling UpdateCrosshair redraws the line at the current dimensions.
 */
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace LineAdorners
{
    public class TickMarkAdorner : Adorner
    {
        private static readonly Pen LinePen;
        private static readonly LineGeometry TickGeometry;

        private bool isLineVisible;

        static TickMarkAdorner()
        {
            var converter = new ColorConverter();
            var pen = new Pen();
            pen.Brush = new SolidColorBrush((Color)converter.ConvertFrom("#FF4E87D2"));
            pen.Thickness = 2d;
            LinePen = pen;
            LinePen.Freeze();

            // The tick spans 5 units above and below its origin; OnRender translates that origin
            // to the line's end point.
            TickGeometry = new LineGeometry(new Point(0d, -5d), new Point(0d, 5d));
            TickGeometry.Freeze();
        }

        public TickMarkAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
        }

        public bool IsLineVisible
        {
            get { return this.isLineVisible; }
            set
            {
                this.isLineVisible = value;
                this.InvalidateVisual();
            }
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (!this.IsLineVisible)
            {
                return;
            }

            Point start;
            Point end;
            this.GetLinePoints(out start, out end);

            drawingContext.DrawLine(LinePen, start, end);
            drawingContext.PushTransform(new TranslateTransform(end.X, end.Y));
            drawingContext.DrawGeometry(null, LinePen, TickGeometry);
            drawingContext.Pop();
        }

        private void GetLinePoints(out Point start, out Point end)
        {
            Size size = this.AdornedElement.RenderSize;
            start = new Point(0d, size.Height / 2);
            // A width of 200 and a height of 40 give a line from (0,20) to (200,20) and a tick
            // from (200,15) to (200,25).
            end = new Point(size.Width, size.Height / 2);
        }

        public void UpdateCrosshair()
        {
            this.InvalidateVisual();
        }
    }
}
