/*
 * Draws a straight line with a filled arrowhead at its end on an overlay. The pen and arrowhead
 * geometry are built once in the static constructor and frozen so all instances share them.
 * OnRender takes the endpoints from the virtual CalculateStartAndEndPoint and rotates the head to
 * the line's direction. Subclasses supply the endpoints; the base puts both at the origin.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace ArrowGeometry
{
    class ArrowShape : OverlayAdorner
    {
        static readonly Pen ArrowPen;
        static readonly PathGeometry ArrowHeadGeometry;

        static ArrowShape()
        {
            var colorConverter = new ColorConverter();
            Pen pen;
            // Passing false leaves the segments unstroked, so the head shows only as a fill.
            LineSegment lowerSegment = new LineSegment(new Point(0, 5), false);
            lowerSegment.Freeze();

            PathFigure arrowFigure = null;

            LineSegment upperSegment;
            PathFigure figure;

            {
                // Arrow on the horizontal direction
                figure = new PathFigure();

                // With the tip at (5,0) and the base from (0,-5) to (0,5), the head points along
                // +X, and its tip sits 5 units past the line's end.
                figure.StartPoint = new Point(5, 0);

                upperSegment = new LineSegment(new Point(0, -5), false);
                upperSegment.Freeze();
                arrowFigure = figure;
            }

            pen = new Pen();

            pen.Brush = new SolidColorBrush((Color)colorConverter.ConvertFrom("#FF4E87D2"));
            pen.Thickness = 2;
            ArrowPen = pen;
            ArrowPen.Freeze();

            arrowFigure.Segments.Add(upperSegment);
            arrowFigure.Segments.Add(lowerSegment);
            arrowFigure.Freeze();

            ArrowHeadGeometry = new PathGeometry();
            ArrowHeadGeometry.Figures.Add(arrowFigure);
            ArrowHeadGeometry.Freeze();
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            Point startPoint;
            Point endPoint;

            CalculateStartAndEndPoint(out startPoint, out endPoint);

            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            // Atan2 returns radians. For example, start (0,0) and end (0,10) give pi/2, which
            // becomes 90 degrees below and turns the head downward.
            double rotation = Math.Atan2(endPoint.Y - startPoint.Y,
                    endPoint.X - startPoint.X);

            rotation *= (180 / Math.PI);

            drawingContext.DrawLine(ArrowPen, startPoint, endPoint);
            DrawArrowHead(drawingContext, endPoint, rotation);
        }

        void DrawArrowHead(DrawingContext drawingContext, Point position, double rotation)
        {
            // Translate is pushed before rotate, so the head turns about the endpoint; each push
            // is matched by one Pop.
            drawingContext.PushTransform(new TranslateTransform(position.X, position.Y));
            drawingContext.PushTransform(new RotateTransform(rotation));
            drawingContext.DrawGeometry(ArrowPen.Brush, ArrowPen, ArrowHeadGeometry);
            drawingContext.Pop();
            drawingContext.Pop();
        }

        protected virtual void CalculateStartAndEndPoint(out Point startPoint, out Point endPoint)
        {
            startPoint = new Point();
            endPoint = new Point();
        }
    }
}
