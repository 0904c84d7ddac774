/*
 * Abstract base for one stage of a publishing pipeline, built on BookPageHandlerBase. Subclasses
 * supply the stage logic through five abstract members: skip check, begin, pending-work check,
 * finish and result label. The base holds eleven path sections, a command handler, a logging scope
 * and a modification tracker. Its own methods either do nothing or return true, so it imposes no
 * call order.
 */
using System.Runtime.CompilerServices;
using BookPages;
using Labels;
using Garnevo.Utilities.Reporting.ErrorProcessing;

namespace Publishing.Pipeline
{
    internal abstract class ProjectPublishStep : BookPageHandlerBase
    {
        public static readonly ExpectedErrorToken ExpectedError;

        protected readonly BookSection InputPath;

        protected readonly BookSection OutputPath;

        protected readonly BookSection TemplatePath;

        protected readonly BookSection BackupPath;

        protected readonly BookSection LogPath;

        protected readonly BookSection CachePath;

        protected readonly BookSection ArchivePath;

        protected readonly BookSection ExportPath;

        protected readonly BookSection ThemePath;

        protected readonly BookSection AssetPath;

        protected readonly BookSection TempPath;

        private readonly CommandHandling.ICommandHandler commandHandler;

        private readonly Logging4.LoggingScope loggingScope;

        /// <summary>
        /// Unlike the other fields this one is not readonly, so it can be reassigned after
        /// construction.
        /// </summary>
        private ModificationTracking.IModificationTracker modificationTracker;

        static ProjectPublishStep()
        {
            // Runs once per process; since the field is static on the base, every subclass shares
            // this single token keyed to ProjectPublishStep.
            ExpectedError = ExpectedErrorToken.CreateToken<ProjectPublishStep>();
        }

        [SpecialName]
        protected abstract bool ShouldSkipStage();

        protected abstract LabelText CreateStageResult();

        protected abstract void BeginStage();

        protected abstract bool HasPendingWork();

        protected abstract void FinishStage();

        /// <summary>
        /// Overrides the base refresh with no work, so refreshing a step has no effect unless a
        /// subclass overrides it again.
        /// </summary>
        protected override void Refresh()
        {
        }

        protected virtual void OnStageCompleted()
        {
        }

        protected virtual void OnStageFailed()
        {
        }

        private bool CanProceed()
        {
            return true;
        }

        protected void AddSection(PlatformSections platform, BookSection section)
        {
        }

        private void ResetState()
        {
        }

        private void UpdateStatus()
        {
        }

        protected virtual bool ShouldRetry()
        {
            // Always answers yes here; subclasses can override it to limit retries.
            return true;
        }

        protected void LogMessage(string message)
        {
        }

        private void RunStage()
        {
        }
    }
}
