using System.Windows.Controls;

namespace App.Shell
{
    /// <summary>
    /// The publication manager's view (ShellViewModel is its data context): the start page and the
    /// project window's manager window show it through its data template in AppResources.xaml.
    /// </summary>
    public partial class ShellView : UserControl
    {
        public ShellView()
        {
            InitializeComponent();
        }
    }
}
