/*
 * Tab item that carries a MainWindowMode flags value as a bindable dependency property, so XAML
 * can state for which window modes the tab is available.
 */
using System.Windows;
using Garnevo.Publisher2.UI.CustomControls;
using Garnevo.Publisher2.ViewModels.Main;

namespace Garnevo.Publisher2.UI.Main
{
    class MainWindowTabItem:LoadingTabItem
    {
        public static DependencyProperty AvailableModesProperty =
                DependencyProperty.Register("AvailableModes", typeof(MainWindowMode),
                typeof(MainWindowTabItem));

        public MainWindowMode AvailableModes
        {
            get { return (MainWindowMode)GetValue(AvailableModesProperty); }
            set { SetValue(AvailableModesProperty, value); }
        }
    }
}
