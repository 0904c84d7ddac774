using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Garnevo.Publisher2.UI.CustomControls
{
    /// <summary>
    /// A button with a drop-down part: a context menu of further items, or a popup where no menu
    /// can be shown.
    /// </summary>
    internal class SplitButtonBase : Button
    {
        public static readonly DependencyProperty ContextItemsProperty =
            DependencyProperty.Register("ContextItems", typeof(ContextMenu), typeof(SplitButtonBase));

        public static readonly DependencyProperty FallbackPopupProperty =
            DependencyProperty.Register("FallbackPopup", typeof(Popup), typeof(SplitButtonBase));

        public static readonly DependencyProperty FallbackPopupEnabledProperty =
            DependencyProperty.Register("FallbackPopupEnabled", typeof(bool), typeof(SplitButtonBase), new PropertyMetadata(false));

        public ContextMenu ContextItems
        {
            get { return (ContextMenu)GetValue(ContextItemsProperty); }
            set { SetValue(ContextItemsProperty, value); }
        }

        public Popup FallbackPopup
        {
            get { return (Popup)GetValue(FallbackPopupProperty); }
            set { SetValue(FallbackPopupProperty, value); }
        }

        public bool FallbackPopupEnabled
        {
            get { return (bool)GetValue(FallbackPopupEnabledProperty); }
            set { SetValue(FallbackPopupEnabledProperty, value); }
        }
    }
}
