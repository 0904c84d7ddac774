/*
 * An attached boolean property that, when its value changes on a Popup, switches the popup to
 * custom placement. The popup then gets one candidate position that lines its right edge up with
 * the right edge of its placement target. Attaching it to anything other than a Popup does
 * nothing.
 */
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Garnevo.Publisher2.UI.Helpers
{
    static class PopupHelper
    {
        public static readonly DependencyProperty BottomLeftPlacementProperty =
            DependencyProperty.RegisterAttached("BottomLeftPlacementx",
                typeof(bool),
                typeof(PopupHelper),
                new PropertyMetadata(false, bottomLeftChangedCallback));

        /// <summary>
        /// This runs only when the attached value actually changes. It does not read the new value,
        /// so a change in either direction installs the custom placement.
        /// </summary>
        private static void bottomLeftChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Popup p = d as Popup;
            if (p != null)
            {
                p.Placement = PlacementMode.Custom;

                p.CustomPopupPlacementCallback = bottomLeftPlacementCallback;
            }
        }

        private static CustomPopupPlacement[] bottomLeftPlacementCallback(Size popupsize, Size targetsize, Point offset)
        {
            // The X offset is target width minus popup width, which aligns the two right edges.
            // For example, a 200-wide popup on an 80-wide target gives X = 80 - 200 = -120. A
            // vertical primary axis tells WPF to move the popup vertically if a screen edge
            // obscures it.
            CustomPopupPlacement placement1 = new CustomPopupPlacement(new Point(-popupsize.Width + targetsize.Width, 0), PopupPrimaryAxis.Vertical);

            return new CustomPopupPlacement[] { placement1 };
        }

        public static void SetBottomLeftPlacement(Popup element, bool value)
        {
            element.SetValue(BottomLeftPlacementProperty, value);
        }

        public static bool GetBottomLeftPlacement(Popup element)
        {
            return (bool)element.GetValue(BottomLeftPlacementProperty);
        }
    }
}
