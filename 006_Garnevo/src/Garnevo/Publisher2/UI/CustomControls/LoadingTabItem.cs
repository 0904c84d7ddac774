using System.Windows;
using System.Windows.Controls;

namespace Garnevo.Publisher2.UI.CustomControls
{
    /// <summary>
    /// A tab whose content may still be loading; its template shows the state.
    /// </summary>
    class LoadingTabItem : TabItem
    {
        public static readonly DependencyProperty IsLoadingProperty =
            DependencyProperty.Register("IsLoading", typeof(bool), typeof(LoadingTabItem), new PropertyMetadata(false));

        public bool IsLoading
        {
            get { return (bool)GetValue(IsLoadingProperty); }
            set { SetValue(IsLoadingProperty, value); }
        }
    }
}
