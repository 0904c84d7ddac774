using System.Windows;
using System.Windows.Documents;

namespace BorderAdorners
{
    /// <summary>
    /// The adorner a drag tracker shows around the element it tracks (Behaviors3.DragTracker).
    /// </summary>
    internal class BorderAdorner : Adorner
    {
        public BorderAdorner(UIElement adornedElement)
            : base(adornedElement)
        {
        }
    }
}
