using System.Windows.Controls;

namespace Garnevo.Publisher2.UI.CustomControls.ZoomControl
{
    /// <summary>
    /// Shows its content magnified and scrollable; the preview beside it moves the visible part.
    /// </summary>
    public class ZoomControl : ScrollViewer
    {
        /// <summary>
        /// The preview's thumb moved to (x, y); the view scrolls to the same offsets.
        /// </summary>
        public void ZoomPositionChanged(double x, double y)
        {
            ScrollToHorizontalOffset(x);
            ScrollToVerticalOffset(y);
        }
    }
}
