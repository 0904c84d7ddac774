using App.Books2;
using Garnevo.Publisher2.Publ.Client.Exceptions;
using Garnevo.Publisher2.Interfaces;
using Garnevo.Publisher2.ViewModels.Main.OperationObserver;

namespace Garnevo.Publisher2.ViewModels.PublicationManager
{
    /// <summary>
    /// Stand-in for the publisher manager's work with the publication server: merging a master
    /// into a new project and restoring a project from a published publication run against that
    /// server, which is not part of this build. Each such operation fails with the server's error,
    /// which the operation's window shows the user; the restore check cancels when no publication
    /// is selected and else sees no obstacle; the original publisher's template counts as current.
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

        public bool ExtractPublication(BookDetails publication)
        {
            throw ServerUnavailable();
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
