using System.IO;
using System.Linq;
using App.Books2;
using App.ProjectCommands;
using Garnevo.Publisher2.Interactivity;
using Garnevo.Publisher2.Interfaces;
using Garnevo.Publisher2.ViewModels.Main.OperationObserver;

namespace Garnevo.Publisher2.ViewModels.PublicationManager
{
    /// <summary>
    /// The start page's work on projects: a master (a local existing project) is merged into a new
    /// project, and a project is restored from a publication as the portal gives it (the project put
    /// there with the publication). The restore check cancels when no publication is selected and
    /// else sees no obstacle; the original publisher's template counts as current.
    /// </summary>
    internal class PublisherManager
    {
        public Publisher OriginalPublisher { get; } = new Publisher();

        /// <summary>
        /// The user selects the master in the start page's open dialog for projects; a new project
        /// made from it in the work folder heads the recent projects and opens in the shell's
        /// project window. False when no master was selected. The operation window runs this off
        /// the UI thread, so it runs on the UI's.
        /// </summary>
        public bool GetMergeMasterForNewProject(OperationStep step)
        {
            return System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                var dialog = new OpenFile_Dialog(Parameters.onlyProjects);
                return dialog.ShowDialog() == false && Open(MergeMaster(dialog.File.FullPath, Globals.WORK_FOLDER_PATH));
            });
        }

        /// <summary>
        /// A new project in the folder made from the master, its book's settings and pages copied as
        /// Save As copies them, under the master's name and a number where that name is taken; its
        /// project file.
        /// </summary>
        public string MergeMaster(string master, string folder)
        {
            string name = Path.GetFileNameWithoutExtension(master);
            string project = Path.Combine(folder, name + Projects.PublicationProject.FileExtension);
            for (int i = 2; File.Exists(project) || Directory.Exists(ProjectCommands.GetProjectFolder(project)); i++)
                project = Path.Combine(folder, name + " " + i + Projects.PublicationProject.FileExtension);
            var commands = new ProjectCommands();
            commands.OpenProject(master);
            commands.SaveProject(project);
            commands.CloseProject();
            return project;
        }

        public RestoreCheck CheckIfWeCanRestore(BookDetails publication)
        {
            return new RestoreCheck { Cancelled = publication == null, Gravity = Warnings.Gravity.None };
        }

        /// <summary>
        /// Restores the publication's project into the work folder; it then heads the recent
        /// projects and opens in the shell's project window. True once it is open.
        /// </summary>
        public bool ExtractPublication(BookDetails publication)
        {
            return Open(RestoreProject(publication, Globals.WORK_FOLDER_PATH));
        }

        /// <summary>
        /// The project heads the recent projects and opens in the shell's project window; true once
        /// it is open.
        /// </summary>
        private static bool Open(string project)
        {
            Garnevo.Publisher2.AppSettings.UserPreferences.Current.History.AddRecentProject(project);
            Garnevo.Publisher2.AppSettings.UserPreferences.Current.Save();
            var shell = System.Windows.Application.Current?.MainWindow?.DataContext as Desktop.Shell.ShellWindow;
            return shell != null && shell.OpenProject(project);
        }

        /// <summary>
        /// The project put on the portal with the publication (its files under Project/), read
        /// through the publication client of the account signed in and unpacked into the folder,
        /// under the publication's name; its project file.
        /// </summary>
        public string RestoreProject(BookDetails publication, string folder)
        {
            string target = Path.Combine(folder, publication.Name + " from Publ");
            var zip = new MemoryStream();
            using (Stream files = new WebClient.PublicationClient(PublisherApi.Client.PortalSession.Client).OpenStream(publication.TemplateId, "Project/"))
                files.CopyTo(zip);
            zip.Position = 0;
            using (var archive = Ionic.Zip.ZipFile.Read(zip))
                archive.ExtractAll(target, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
            return Directory.GetFiles(target, "*" + Projects.PublicationProject.FileExtension, SearchOption.AllDirectories).First();
        }
    }

    internal class Publisher
    {
        public MasterStatus MasterStatus { get; } = new MasterStatus();
    }

    internal class MasterStatus
    {
        /// <summary>
        /// The publication was made with an older version of its template than the one installed.
        /// </summary>
        public bool TemplateObsolete { get; set; }
    }

    /// <summary>
    /// What stands against a restore: how grave it is, the message for the user and the key of
    /// the message box's title among the Warnings texts.
    /// </summary>
    internal class RestoreCheck
    {
        public bool Cancelled { get; set; }

        public Warnings.Gravity Gravity { get; set; }

        public string Message { get; set; }

        public string BoxTitleTranslationKey { get; set; } = "RestoreBoxTitle";

        /// <summary>
        /// Ends the check; the stand-in holds nothing to release.
        /// </summary>
        public void Close()
        {
        }
    }
}
