namespace ___codefort
{
	internal partial class PublicationPreparationTask : CancellableOperation
	{
		public PublicationPreparationTask(AppState hostProject, PublicationInfo publicationInfo)
			: base(hostProject, TaskKind.Publication)
		{
			StartStep = new ProgressStep(5);
			ReadStep = new ProgressStep(1);
			MergeStep = new ProgressStep(3);
			// Weight 15; with the other steps the total is 5+1+3+15+3+3+50+4 = 84.
			ConvertStep = new ProgressStep(3 * 5);
			CheckStep = new ProgressStep(3);
			SignStep = new ProgressStep(3);
			// Weight 50 of 84, so the transfer accounts for more than half of the progress bar.
			TransferStep = new ProgressStep(10 * 5);
			CleanupStep = new ProgressStep(4);

			this.publicationInfo = publicationInfo;

			// A new task always starts in the Preparing state.
			publicationState = new PublicationState2 { State = PublicationStateKind.Preparing };
		}

        /// <summary>
        /// Indicates that the ThreadProcessorProgressManager runs in SamplingMode or not.
        /// </summary>
        protected override bool IsProgressSamplingOn
        {
            get
            {
                // Always false, so this task never runs the progress manager in sampling mode.
                return false;
            }
        }

        /// <summary>
		/// ProcessorProgressManager initialization (StepCounts).
		/// </summary>
		protected override void InitializeProgressManager()
		{
			base.InitializeProgressManager();

			// Steps are registered in this order, so MergeStep is reported before ReadStep even
			// though ReadStep is created first.
			CurrentProgressManager.AddStep(StartStep);
			CurrentProgressManager.AddStep(MergeStep);
			CurrentProgressManager.AddStep(ReadStep);
			CurrentProgressManager.AddStep(ConvertStep);
			CurrentProgressManager.AddStep(CheckStep);
			CurrentProgressManager.AddStep(SignStep);
			CurrentProgressManager.AddStep(TransferStep);
			CurrentProgressManager.AddStep(CleanupStep);
		}
	    private ProgressStep StartStep, ReadStep, MergeStep, ConvertStep, CheckStep, SignStep, TransferStep, CleanupStep;
	    private PublicationInfo publicationInfo;
	    private PublicationState2 publicationState;
	}
}
