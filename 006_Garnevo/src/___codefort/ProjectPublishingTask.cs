/*
 * A publishing operation that registers its progress steps in a fixed order and keeps the
 * requested project type.
 */
using Garnevo.Publisher2.Projects;

namespace ___codefort
{
    internal partial class ProjectPublishingTask : ProgressOperation
    {
        /// <summary>
        /// The base receives TaskKind.Publishing, while the type argument is only kept in
        /// _projectType.
        /// </summary>
        public ProjectPublishingTask(BookProject hostProject, Garnevo.Publisher2.Projects.ProjectBase.ProjectType type)
            : base(hostProject, TaskKind.Publishing)
        {
            _completionStep = new ProgressStep(2d);
            _projectType = type;
        }

        /// <summary>
        /// Steps are added in order from loading through packaging, and completion is always last.
        /// Upload and registration are added only while _isUploadEnabled is true. The constructor
        /// creates only _completionStep, so the other steps are whatever their fields hold when
        /// this runs.
        /// </summary>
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
        private ProgressStep _loadingStep, _validationStep, _conversionStep, _fontsStep, _exportStep, _packagingStep, _uploadStep, _registrationStep, _completionStep;
        private Garnevo.Publisher2.Projects.ProjectBase.ProjectType _projectType;
        private bool _isUploadEnabled;
    }
}
