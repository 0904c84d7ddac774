namespace FtpDeployment
{
    /// <summary>
    /// The FTP sync's dialog: the server and its folder the published files go to
    /// (FtpSettingsViewModel).
    /// </summary>
    public partial class FtpSettingsWindow : ButtonDialogs.ButtonDialogWindow
    {
        public override string AutomationID { get { return null; } }

        public FtpSettingsWindow()
        {
            InitializeComponent();
        }
    }
}
