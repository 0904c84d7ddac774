using System.Windows;
using Microsoft.Win32;
using Garnevo.Publisher2.Projects;
using Garnevo.Publisher2.Repository;

namespace Garnevo.Publisher2.Interactivity
{
    /// <summary>
    /// What the open dialog lets the user choose.
    /// </summary>
    internal enum Parameters
    {
        /// <summary>Projects, project archives and publications that hold a project.</summary>
        anyProjectTypeWithRemote,
        /// <summary>Project files only.</summary>
        onlyProjects
    }

    /// <summary>
    /// Lets the user choose a project file. ShowDialog reports a chosen file with false (then File
    /// names it) and a closed dialog with null, as its callers test.
    /// </summary>
    internal class OpenFile_Dialog
    {
        private readonly Parameters parameters;

        public OpenFile_Dialog(Parameters parameters)
        {
            this.parameters = parameters;
        }

        public WindowStartupLocation WindowStartupLocation { get; set; }

        public Window Owner { get; set; }

        public FileStoragePath File { get; private set; }

        public bool? ShowDialog()
        {
            var filter = "Projects (*" + PublicationProject.FileExtension + ")|*" + PublicationProject.FileExtension;
            if (parameters == Parameters.anyProjectTypeWithRemote)
                filter = "Projects and archives|*" + PublicationProject.FileExtension + ";*" + Projects.ProjectBase.ProjectBase.ArchiveFileExtension + ";*" + PublicationOrProject.BothFileExtension + "|" + filter;
            var dialog = new OpenFileDialog { Filter = filter, CheckFileExists = true };
            if ((Owner != null ? dialog.ShowDialog(Owner) : dialog.ShowDialog()) != true)
                return null;
            File = new FileStoragePath(dialog.FileName);
            return false;
        }
    }

    internal static class YesNoInBox
    {
        /// <summary>
        /// Asks the question in a message box; true when the user answers Yes.
        /// </summary>
        public static bool UserSaysYes(string message, string title)
        {
            return MessageBox.Show(message, title ?? string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes;
        }
    }
}

namespace Garnevo.Publisher2.Publishing.BusinessLogic
{
    internal static class BusinessLogicUtils
    {
        /// <summary>
        /// The window in which the command was raised, else (and without a command, as for files
        /// dropped on the start page) the application's main window.
        /// </summary>
        public static Window GetWinFromCommandArgs(System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            var source = (e?.OriginalSource ?? e?.Source) as DependencyObject;
            return (source != null ? Window.GetWindow(source) : null) ?? Application.Current?.MainWindow;
        }
    }
}
