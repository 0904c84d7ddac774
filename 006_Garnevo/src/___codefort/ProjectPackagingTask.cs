/*
 * A packaging operation that builds its progress plan from four steps created in the constructor.
 */
namespace ___codefort
{
    internal partial class ProjectPackagingTask : ProgressOperationBase
    {
        public ProjectPackagingTask(BookProject hostProject, PublicationInfo publicationInfo)
            : base(hostProject, publicationInfo)
        {
            _preparationStep = new ProgressStep(2d);
            _sfxBuildStep = new ProgressStep(40d);
            _sfxCompressionStep = new ProgressStep(10d);
            _completionStep = new ProgressStep(1d);
        }

        /// <summary>
        /// The base steps are added first, then preparation. The two Sfx steps join only when
        /// PublicationInfo.MakeSfx is true, and completion always comes last. Without MakeSfx, the
        /// plan holds just preparation and completion after the base steps.
        /// </summary>
        protected override void InitializeProgressManager()
        {
            base.InitializeProgressManager();
            CurrentProgressManager.AddStep(_preparationStep);
            if (PublicationInfo.MakeSfx)
            {
                CurrentProgressManager.AddStep(_sfxBuildStep);
                CurrentProgressManager.AddStep(_sfxCompressionStep);
            }
            CurrentProgressManager.AddStep(_completionStep);
        }
        private ProgressStep _preparationStep, _sfxBuildStep, _sfxCompressionStep, _completionStep;
    }
}
