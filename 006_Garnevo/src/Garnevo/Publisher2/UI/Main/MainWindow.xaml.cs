using ButtonDialogs;

namespace Garnevo.Publisher2.UI.Main
{
    /// <summary>
    /// The program's first window: it shows the current page of the shell it is bound to.
    /// </summary>
    public partial class MainWindow : ButtonDialogWindow
    {
        public override string AutomationID { get { return null; } }

        public MainWindow()
        {
            this.InitializeComponent();
        }
    }
}
