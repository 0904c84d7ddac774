namespace ___codefort
{
    internal class SfxProgressTask : ProgressManagedOperation
    {
        private ProgressCounter initStep;
        private ProgressCounter sfxStep;
        private ProgressCounter sfxPackStep;
        private ProgressCounter finishStep;

		public SfxProgressTask(IHostProject hostProject, PublicationInfo publicationInfo)
			: base(hostProject, publicationInfo)
        {
            initStep = new ProgressCounter(2.0);
            sfxStep = new ProgressCounter(40.0);
            sfxPackStep = new ProgressCounter(10.0);
            finishStep = new ProgressCounter(1.0);
		}
        /// <summary>Initializes the system prior to starting the execution task.</summary>
        protected override void InitializeProgressManager()
		{
            base.InitializeProgressManager();
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(initStep);
			if (fmeh.MakeSfx)
            {
                CurrentProgressManager.__ne865c830494e4e00dd36b5f2(sfxStep);
                CurrentProgressManager.__ne865c830494e4e00dd36b5f2(sfxPackStep);
			}
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(finishStep);
		}
	}
}
