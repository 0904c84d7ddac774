using System.Windows;
using System.Windows.Controls;

namespace Garnevo.Publisher2.UI.CustomControls.PageBrowserSlim
{
    /// <summary>
    /// Logique d'interaction pour PageBrowserSlim.xaml
    /// </summary>
    public partial class PageBrowserSlim : UserControl
    {
        /// <summary>
        /// The property is registered under the name "ZoomControl", which XAML and bindings resolve
        /// by, so the field name does not matter but the string must match the CLR property.
        /// </summary>
        public static readonly DependencyProperty SelectedPageProperty = DependencyProperty.Register("ZoomControl", typeof(ZoomControl.ZoomControl), typeof(PageBrowserSlim));
        public ZoomControl.ZoomControl ZoomControl
        {
            get { return (ZoomControl.ZoomControl)GetValue(SelectedPageProperty); }
            set { SetValue(SelectedPageProperty, value); }
        }

        public PageBrowserSlim()
        {
            InitializeComponent();
        }

        private void ZoomControl2_OnOnZoomed(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// An item picked on a page is the content editor's selection.
        /// </summary>
        private void OnItemSelected(object sender, SelectionChangedEventArgs e)
        {
            var item = ((ListBox)sender).SelectedItem as Garnevo.Publisher2.ViewModels.ContentEditor.ContentEditorItemVM;
            var editor = DataContext as Garnevo.Publisher2.ViewModels.ContentEditor.ContentEditorVM;
            if (item != null && editor != null)
                editor.SelectItem(item);
        }

        // The size the browser has for showing pages; none while it is hidden (ContentEditorWindow).
        public Size getDisplayableSize()
        {
            return IsVisible ? new Size(ActualWidth, ActualHeight) : new Size();
        }
    }
}
