using System.Windows;

namespace Garnevo.Publisher2.UI.Importing
{
    /// <summary>
    /// Interaction logic for FormatSettingsWindow.xaml
    /// </summary>
    public partial class FormatSettingsWindow : BaseWindow
    {

        public FormatSettingsWindow()
        {
            InitializeComponent();
        }
    }
}
