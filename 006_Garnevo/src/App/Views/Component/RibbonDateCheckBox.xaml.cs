using System.Windows.Controls;

namespace App.Views.Component
{
    /// <summary>
    /// Interaction logic for RibbonDateCheckBox.xaml
    /// </summary>
    public partial class XamlView : UserControl
    {
        public XamlView()
        {
            // Loads the markup. The view declares no content, so it renders empty.
            InitializeComponent();
        }
    }
}
