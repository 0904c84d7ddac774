/*
 * Code-behind for the import format settings dialog; it only loads its XAML and reports a null
 * AutomationID.
 */
using System.Windows;

namespace Garnevo.Publisher2.UI.Importing
{
    /// <summary>
    /// Interaction logic for FormatSettingsWindow.xaml
    /// </summary>
    public partial class FormatSettingsWindow : ButtonDialogs.ButtonDialogWindow
    {
        public override string AutomationID { get { return null; } }


        public FormatSettingsWindow()
        {
            InitializeComponent();
        }
    }
}
