/*
 * A progress step that keeps a project type and publication source settings from its constructor,
 * alongside three section values built from the numbers 1, 100 and 2.
 */
using BookPages;
using ProjectBase = Garnevo.Publisher2.Projects.ProjectBase;
using ProgressReporting2;
using PublicationSources;

namespace ProjectProgress
{
    internal class ProjectTaskRunner
        : ProgressStepBase
    {
        /// <summary>
        /// These fields are static, so every runner shares these three section objects.
        /// </summary>
        private static readonly BookSection s_firstSection = new BookSection(1d);
        private static readonly BookSection s_mainSection = new BookSection(100d);
        private static readonly BookSection s_lastSection = new BookSection(2d);

        private readonly ProjectBase.ProjectType m_projectType;
        private readonly PublicationSourceBase m_settings;
        private readonly bool m_checkSettings;

        public ProjectTaskRunner( ProjectBase.ProjectType projectType, PublicationSourceBase settings )
        {
            m_projectType = projectType;
            m_settings = settings;
        }
    }
}
