using Garnevo.Publisher2.Projects;

namespace ___codefort
{
    internal partial class ProjectPublishingTask : ProgressOperation
    {
        public ProjectPublishingTask(BookProject hostProject, ProjectBase.ProjectType type)
            : base(hostProject, TaskKind.Publishing)
        {
            _completionStep = new ProgressStep(2d);
            _projectType = type;
        }

        protected override void InitializeProgressManager()
        {
            base.InitializeProgressManager();
            CurrentProgressManager.AddStep(_loadingStep);
            CurrentProgressManager.AddStep(_validationStep);
            CurrentProgressManager.AddStep(_conversionStep);
            CurrentProgressManager.AddStep(_fontsStep);
            CurrentProgressManager.AddStep(_exportStep);
            CurrentProgressManager.AddStep(_packagingStep);
            if (_isUploadEnabled)
            {
                CurrentProgressManager.AddStep(_uploadStep);
                CurrentProgressManager.AddStep(_registrationStep);
            }
            CurrentProgressManager.AddStep(_completionStep);
        }
    }
}
