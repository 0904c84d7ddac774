/*
 * Keeps the ProjectInfo2 passed to its constructor and has no other members.
 */
using ProjectInfoModels;

namespace SearchStatsSupport
{
    internal class ProjectLoader
    {
        private readonly ProjectInfo2 _project;

        public ProjectLoader(ProjectInfo2 project)
        {
            _project = project;
        }
    }
}
