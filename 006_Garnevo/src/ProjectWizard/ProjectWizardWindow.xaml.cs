using ButtonDialogs;

namespace ProjectWizard
{
    /// <summary>
    /// The new-project wizard's window; its data context is a ProjectWizardViewModel.
    /// </summary>
    public partial class ProjectWizardWindow : ButtonDialogWindow
    {
        public override string AutomationID { get { return null; } }

        public ProjectWizardWindow()
        {
            this.InitializeComponent();
        }
    }
}
