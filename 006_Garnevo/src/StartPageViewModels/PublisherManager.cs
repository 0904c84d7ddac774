using System.IO;
using System.Linq;
using App.Books2;
using Garnevo.Publisher2.Publ.Client.Exceptions;
using Garnevo.Publisher2.Interfaces;
using Garnevo.Publisher2.ViewModels.Main.OperationObserver;

namespace Garnevo.Publisher2.ViewModels.PublicationManager
{
    /// <summary>
    /// Stand-in for the publisher manager's work with the publication server: merging a master
    /// into a new project runs against that server, which is not part of this build, and fails with
    /// the server's error, which the operation's window shows the user. A project is restored from
    /// a publication as the portal gives it (the project put there with the publication). The
    /// restore check cancels when no publication is selected and else sees no obstacle; the
    /// original publisher's template counts as current.
    /// </summary>
    internal class PublisherManager
    {
        public Publisher OriginalPublisher { get; } = new Publisher();

        public bool GetMergeMasterForNewProject(OperationStep step)
        {
            throw ServerUnavailable();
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
            string project = RestoreProject(publication, Globals.WORK_FOLDER_PATH);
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

        private static PublServerException ServerUnavailable()
        {
            return new PublServerException("The publication server cannot be reached.");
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
