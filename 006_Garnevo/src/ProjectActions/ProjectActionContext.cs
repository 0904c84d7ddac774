/*
 * Holds the current ProjectAction, reached through a get/set method pair, and a project path.
 */
namespace ProjectActions;

using ProjectActions;
using System.Windows;

internal class ProjectActionContext
{
    ProjectAction currentProject;

    public ProjectAction GetCurrentProject() => default;

    public void SetCurrentProject(ProjectAction project)
    {
    }

    string projectPath;

    public string ProjectPath
    {
        get 
        {
            return null;
        }
        set 
        {
        }
    }
}
