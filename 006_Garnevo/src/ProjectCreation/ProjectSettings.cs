/*
 * Holds the choices for a new project: its name, folder and type, whether it is an HTML project,
 * and a dialog result kept through GetStatus and SetStatus. ProjectPath is not stored. Each read
 * builds it from Location and ProjectName through ProjectTools.GetProjectPath.
 */
using Newtonsoft.Json;
using Garnevo.Publisher2.Projects;
using Garnevo.Publisher2.Projects.ProjectBase;
using Newtonsoft.Json.Serialization;
using Dialogs3;
using Garnevo.Utilities;
using Garnevo.Publisher2.Business.Projects;

namespace ProjectCreation
{
    class ProjectSettings
    {
        ButtonResult _status;

        public ButtonResult GetStatus()
        {
            return _status;
        }

        public void SetStatus(ButtonResult value)
        {
            _status = value;
        }


        public string ProjectName { get; set; }

        public string Location { get; set; }

        public string ProjectPath
        {
            get
            {
                // If either part is null or empty, the result is null instead of a partial path.
                if (string.IsNullOrEmpty(ProjectName) || string.IsNullOrEmpty(Location))
                    return null;

                
                var path = Garnevo.Publisher2.Business.Projects.ProjectTools.GetProjectPath(Location, ProjectName);
                
                return path;
            }
        }
        
        public ProjectType ProjectType { get; set; }


        public bool IsHtmlProject { get; set; }
    }
}
