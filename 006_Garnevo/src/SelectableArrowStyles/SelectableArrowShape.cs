/*
 * Places a horizontal arrow from just past the right margin to the adorned element's width, at a
 * height taken from the target's sizes.
 */
using System.Windows;
using ArrowGeometry;

namespace SelectableArrowStyles
{
    class SelectableArrowShape : ArrowShape
    {
        protected override void CalculateStartAndEndPoint(out Point sp, out Point ep)
        {
            var elt = AdornedElement as FrameworkElement;
            var args = GetStartAndEndArguments();
            long target1 = (long)elt.TranslatePoint(new Point(), args.target.AdornedElement).Y;
            double target2to6 = args.target.AdornedElement.RenderSize.Width - args.target.ActualWidth * 4;
            // target1 cancels out, so sp.Y is minus the truncated target2to6: a width of 300 and
            // an ActualWidth of 50.7 give 97.2, which truncates to 97, so Y is -97.
            var scrollOffset = target1 - (long)target2to6;
            var margin = elt.Margin;

            sp = new Point(margin.Right + 1, -(target1 - scrollOffset));
            ep = default(Point);
            ep.X = ((FrameworkElement)AdornedElement).ActualWidth;
            ep.Y = sp.Y;
        }
    }
}
