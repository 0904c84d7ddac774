using ButtonDialogs;

namespace ErrorReporting.Dialogs
{
    /// <summary>
    /// The crash report dialog: the error's document, the user's details and the send options of
    /// its view model (ErrorReportViewModel).
    /// </summary>
    public partial class ReportWindow : ButtonDialogWindow
    {
        public ReportWindow()
        {
            InitializeComponent();
        }

        public override string AutomationID
        {
            get { return "ReportWindow"; }
        }
    }
}
