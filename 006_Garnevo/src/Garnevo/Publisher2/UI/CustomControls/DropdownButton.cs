/*
 * A drop-down button whose click handler opens either the base's fallback popup or its context
 * menu, based on FallbackPopupEnabled.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Garnevo.Publisher2.UI.CustomControls
{
    internal class DropdownButton : SplitButtonBase
    {
        static DropdownButton()
        {
            // Makes WPF look up the default style keyed by this type instead of the one for the
            // base type.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DropdownButton), new FrameworkPropertyMetadata(typeof(DropdownButton)));
        }

        private void DropDownButton_Click(object sender, RoutedEventArgs e)
        {
            // The fallback popup wins. The context menu opens only when the fallback is turned
            // off.
            if (FallbackPopupEnabled)
            {
                OpenFallbackPopup();
                return;
            }

            OpenContextMenu();
        }

        /// <summary>
        /// Opens the context menu
        /// </summary>
        public void OpenContextMenu(bool atMousePoint = false)
        {
            // When no context menu is assigned, this does nothing.
            if (ContextItems == null) return;
            // With atMousePoint the menu opens at the cursor. Otherwise it drops down below the
            // control.
            ContextItems.Placement = atMousePoint ? PlacementMode.MousePoint : PlacementMode.Bottom;
            ContextItems.IsOpen = true;
        }

        /// <summary>
        /// Opens the fallback popup
        /// </summary>
        public void OpenFallbackPopup()
        {
            // As with the context menu, a missing popup makes this a no-op.
            if (FallbackPopup == null) return;
            FallbackPopup.IsOpen = true;
        }
    }
}
