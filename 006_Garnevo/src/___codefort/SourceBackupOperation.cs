/*
 * Backs up one source file in two progress steps: a preparation step and a backup step.
 * InitializeProgressManager registers the two steps in that order. PerformExecution first prepares
 * or ensures the target folder and reports start and end progress for preparation. It stops early
 * if preparation failed or cancellation was requested. Otherwise it switches progress to the
 * backup step and hands the source path and this operation to the BackupCreator.
 */
namespace ___codefort
{
    internal partial class SourceBackupOperation : BackupOperation
    {
        #region Constructors
        public SourceBackupOperation(string sourceFilePath, BackupCreator backupCreator, string backupFolderPath)
            : base(backupFolderPath)
        {
            // The two steps are built with 10 and 90, so preparation gets the smaller share of
            // overall progress.
            preparationStep = new ProgressStep(10d);
            backupStep = new ProgressStep(90d);
            sourcePath = sourceFilePath;
            creator = backupCreator;
        }
        #endregion

        #region Overriden methods
        protected override void PerformExecution()
        {
            base.CurrentProgressInfo = base.GetProgressInfo(preparationStep);

            base.ReportProgress(base.CurrentProgressInfo.GetStartState());
            // If the check passes, the folder is prepared with default cleanup. Otherwise it is
            // only ensured to exist.
            if (StringChecks.Check(folderPath, StringChecks.CheckTarget))
                base.ExecutionResult = Defaults.PrepareFolder(folderPath, CleanupMode.Default, false);
            else
                base.ExecutionResult = Defaults.EnsureFolder(folderPath, false);
            base.ReportProgress(base.CurrentProgressInfo.GetEndState());

            // The unboxing cast throws NullReferenceException if the result is null, and
            // InvalidCastException if it is not a bool.
            if (((bool)base.ExecutionResult) == false || base.CancellationPending)
            {
                // The result is still handled on early exit, so failure or cancellation goes
                // through the same path as completion.
                base.HandleExecutionResult();
                return;
            }

            // The progress info is switched before CreateBackup runs, so progress reported during
            // the backup belongs to the backup step.
            base.CurrentProgressInfo = base.GetProgressInfo(backupStep);
            base.ExecutionResult = creator.CreateBackup(sourcePath, this);
            base.HandleExecutionResult();
        }

        protected override void InitializeProgressManager()
        {
            // Base setup runs first. The order of the AddStep calls then sets the order of the
            // steps, which must match PerformExecution.
            base.InitializeProgressManager();
            base.CurrentProgressManager.AddStep(preparationStep);
            base.CurrentProgressManager.AddStep(backupStep);
        }
        #endregion
        private ProgressStep preparationStep, backupStep;
        private string sourcePath;
        private BackupCreator creator;
    }
}
