/*
 * Publishes the host project's book into publicationInfo.OutputFolder in two phases. First a
 * PublicationPreparationTask runs synchronously and produces a Razor project model. Its progress
 * is mapped onto the span from prepareStep to copyStep. PageExporter then renders that model into
 * the folder, and the folder path becomes ExecutionResult. runningTask holds the preparation task
 * so that PerformCancelation can cancel it while it runs.
 */
namespace ___codefort
{
    internal partial class PublicationTask : ProjectOperation
    {
        private ProgressCounter prepareStep;
        private ProgressCounter verifyStep;
        private ProgressCounter copyStep;
        private ProgressCounter indexStep;
        private ProgressCounter renderStep;
        private ProgressCounter packStep;
        private ProgressCounter finalStep;
        private PublicationInfoData publicationInfo;

        public PublicationTask(IHostProject hostProject, PublicationInfoData publicationInfo)
            : base(hostProject, PublicationKind.eBgP)
        {
            // Weights total 105 (1+2+15+1+83+2+1), so rendering alone is 83/105 of the bar, about
            // 79 percent.
            prepareStep = new ProgressCounter(1.0);
            verifyStep = new ProgressCounter(2.0);
            copyStep = new ProgressCounter(15.0);
            indexStep = new ProgressCounter(1.0);
            renderStep = new ProgressCounter(83.0);
            packStep = new ProgressCounter(2.0);
            finalStep = new ProgressCounter(1.0);
            this.publicationInfo = publicationInfo;
        }

        /// <summary>
        /// Steps are registered in the order their completions are reported during execution.
        /// </summary>
        protected override void InitializeProgressManager()
        {
            base.InitializeProgressManager();
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(prepareStep);
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(verifyStep);
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(copyStep);
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(indexStep);
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(renderStep);
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(packStep);
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(finalStep);
        }

        protected override void PerformCancelation()
        {
            // Only a preparation task still executing is cancelled; after it finishes, cancelling
            // here has no effect on rendering.
            if (runningTask != null && runningTask.IsExecuting)
            {
                runningTask.Cancel();
            }
            // When a linked task is set, its private handler calls Cancel on that task.
            if (cancelTarget != null)
                cancelTarget.__n241071d88857a4c40c7386a2();
        }
        /// <summary>
        /// Publishes the open book to the output folder (the ExecutionResult): the preparation
        /// builds the publication model and copies the page images, then the engine writes the
        /// publication from the model.
        /// </summary>
        protected override void PerformExecution()
        {
            // CreateDirectory does nothing if the folder already exists.
            System.IO.Directory.CreateDirectory(publicationInfo.OutputFolder);
            // The preparation's 0 to 100 percent is mapped from the start of prepareStep to the
            // completion of copyStep, so 50 percent reports the point halfway between them.
            var preparation = new ProgressInfo(GetProgressInfo(prepareStep).Start(), GetProgressInfo(copyStep).Complete());
            runningTask = new PublicationPreparationTask(HostProject, publicationInfo);
            runningTask.ProgressChanged += (sender, e) => ReportProgress(preparation.At(e.Percent / 100));
            // Runs synchronously, so its ExecutionResult is ready for the next line.
            runningTask.Execute();
            // Throws InvalidCastException if the preparation result is not a RazorProjectModel.
            // The Uri constructor throws UriFormatException for a relative folder path.
            new PublicationExport5.PageExporter().RenderPublication((Garnevo.Features.PublicationExporting.DAL.Razor.RazorProjectModel)runningTask.ExecutionResult, new System.Uri(publicationInfo.OutputFolder));
            ReportProgress(GetProgressInfo(renderStep).Complete());
            ExecutionResult = publicationInfo.OutputFolder;
            ReportProgress(GetProgressInfo(finalStep).Complete());
            // Runs last so that handlers see the output folder as the result.
            HandleExecutionResult();
        }

        /// <summary>
        /// Set for each run; PerformCancelation reads it.
        /// </summary>
        private ExecutableOperation runningTask;
        private PublicationTask cancelTarget;

        private void __n241071d88857a4c40c7386a2()
        {
            Cancel();
        }
    }
}
