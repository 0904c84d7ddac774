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
            prepareStep = new ProgressCounter(1.0);
            verifyStep = new ProgressCounter(2.0);
            copyStep = new ProgressCounter(15.0);
            indexStep = new ProgressCounter(1.0);
            renderStep = new ProgressCounter(83.0);
            packStep = new ProgressCounter(2.0);
            finalStep = new ProgressCounter(1.0);
            this.publicationInfo = publicationInfo;
        }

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
            if (runningTask != null && runningTask.IsExecuting)
            {
                runningTask.Cancel();
            }
            if (cancelTarget != null)
                cancelTarget.__n241071d88857a4c40c7386a2();
        }
        private ExecutableOperation runningTask;
        private PublicationTask cancelTarget;

        private void __n241071d88857a4c40c7386a2()
        {
            Cancel();
        }
    }
}
