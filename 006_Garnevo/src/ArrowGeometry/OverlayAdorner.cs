using System.Windows;

namespace ArrowGeometry
{
    /// <summary>
    /// An overlay drawn over the element it adorns and pointing at another overlay, its target
    /// (ArrowShape and its styles take their start and end points from the two). Setting either
    /// redraws it.
    /// </summary>
    class OverlayAdorner : FrameworkElement
    {
        private UIElement adornedElement;
        private OverlayAdorner target;

        public UIElement AdornedElement
        {
            get { return adornedElement; }
            set
            {
                adornedElement = value;
                InvalidateVisual();
            }
        }

        public OverlayAdorner Target
        {
            get { return target; }
            set
            {
                target = value;
                InvalidateVisual();
            }
        }

        /// <summary>
        /// The element the overlay starts at and the overlay it ends at.
        /// </summary>
        protected (UIElement start, OverlayAdorner target) GetStartAndEndArguments()
        {
            return (adornedElement, target);
        }
    }
}
