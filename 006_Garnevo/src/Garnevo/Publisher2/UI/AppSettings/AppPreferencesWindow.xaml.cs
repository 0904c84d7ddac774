/*
 * Code-behind for the preferences dialog window; it only loads its XAML and reports a null
 * AutomationID.
 */
using System.Windows;

namespace Garnevo.Publisher2.UI.AppSettings
{
    /// <summary>
    /// Interaction logic for AppPreferencesWindow.xaml
    /// </summary>
    public partial class AppPreferencesWindow : ButtonDialogs.ButtonDialogWindow
    {
        public override string AutomationID { get { return null; } }

        public AppPreferencesWindow()
        {
            InitializeComponent();
        }
    }
}
