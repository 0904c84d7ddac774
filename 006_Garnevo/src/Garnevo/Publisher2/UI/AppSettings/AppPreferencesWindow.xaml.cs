using System.Windows;

namespace Garnevo.Publisher2.UI.AppSettings
{
    /// <summary>
    /// Interaction logic for AppPreferencesWindow.xaml
    /// </summary>
    public partial class AppPreferencesWindow : BaseWindow
    {
        public AppPreferencesWindow()
        {
            InitializeComponent();
        }
    }
}
