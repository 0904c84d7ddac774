/*
 * Places a horizontal arrow above the adorned element, raised by its height plus its bottom
 * margin, and as long as its width.
 */
using System.Windows;
using ArrowGeometry;

namespace CurvedArrowStyles
{
    class CurvedArrowShape : ArrowShape
    {
        protected override void CalculateStartAndEndPoint(out Point sp, out Point ep)
        {
            var elt = AdornedElement as FrameworkElement;
            var args = GetStartAndEndArguments();
            var position = elt.TranslatePoint(new Point(), args.target.AdornedElement);
            double target1 = (long)position.Y;
            double target2to6 = args.target.AdornedElement.RenderSize.Height - args.target.ActualHeight * 5;
            // Subtracting this from target1 leaves exactly target2to6, so sp.X is its negation: a
            // render height of 200 and an ActualHeight of 30 give an X of -50.
            var scrollOffset = (long)position.Y - target2to6;
            var margin = elt.Margin;

            sp = new Point(-(target1 - scrollOffset), -(((FrameworkElement)AdornedElement).ActualHeight + margin.Bottom));
            ep = default(Point);
            ep.Y = sp.Y;
            ep.X = ((FrameworkElement)AdornedElement).ActualWidth + sp.X;
        }
    }
}
