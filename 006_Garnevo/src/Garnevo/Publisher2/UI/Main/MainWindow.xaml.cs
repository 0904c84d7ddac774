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

        /// <summary>
        /// Files dropped on a project window are handed to it (ProjectWindowViewModel.Files); the
        /// start page takes its own drops.
        /// </summary>
        private void OnPageDrop(object sender, System.Windows.DragEventArgs e)
        {
            var page = (DataContext as Desktop.Shell.ShellWindow)?.CurrentPage as PublisherProjectUi.ProjectWindowViewModel;
            var files = e.Data.GetData(System.Windows.DataFormats.FileDrop, true) as string[];
            if (page != null && files != null && files.Length > 0)
                page.Files = new System.Collections.Generic.List<string>(files);
        }

        /// <summary>
        /// The start page's restore (StartPageViewModel): the publisher's template is older than
        /// the installed one; asks whether to download the new template first. True when the user
        /// wants it, and the restore then stops.
        /// </summary>
        internal static bool AskForTemplateDownload(Garnevo.Publisher2.ViewModels.PublicationManager.Publisher publisher)
        {
            return Garnevo.Publisher2.Interactivity.YesNoInBox.UserSaysYes(
                "The publication was made with an older version of its template. Download the new template first?",
                Globals.ProductName);
        }
    }
}
