/*
 * Code-behind for the skin editor user control: the constructor builds the XAML-defined layout,
 * and the two handlers are hooked up from that markup for tree selection changes and text box
 * mouse-down events.
 */
using System.Windows;
using System.Windows.Controls;

namespace Garnevo.Publisher2.UI.CustomControls.SkinEditor
{
    /// <summary>
    /// Interaction logic for SkinEditor.xaml
    /// </summary>
    internal partial class SkinEditor : UserControl
    {
        private bool isApplyingStyles;

        public SkinEditor()
        {
            InitializeComponent();
        }

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
        }

        private void TextBox_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }
    }
}
