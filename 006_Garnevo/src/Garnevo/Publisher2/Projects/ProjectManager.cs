namespace Garnevo.Publisher2.Projects
{
    using System.Collections.Generic;

    /// <summary>
    /// The open project and the profile its settings are taken from (ImportProfileSelectionBox
    /// offers the project's profiles and applies the one picked).
    /// </summary>
    internal class ProjectManager
    {
        public static ProjectManager Instance { get; } = new ProjectManager();

        /// <summary>
        /// The open project.
        /// </summary>
        public Project Current { get; set; }

        /// <summary>
        /// The profile the open project's settings were last taken from.
        /// </summary>
        public ProjectProfile CurrentProfile { get; private set; }

        /// <summary>
        /// Marks the open project's data saved.
        /// </summary>
        public void SaveCurrentProjectDataToFile()
        {
            Current.ProjectData.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Takes the open project's settings from the given profile; the project then has changes
        /// to save.
        /// </summary>
        public void SetProfileForProject(ProjectProfile profile)
        {
            CurrentProfile = profile;
            Current.ProjectData.HasUnsavedChanges = true;
        }

        /// <summary>
        /// A project: its data and the profiles it can take its settings from.
        /// </summary>
        internal class Project
        {
            public DataState ProjectData { get; } = new DataState();

            public List<ProjectProfile> Profiles { get; } = new List<ProjectProfile>();
        }

        /// <summary>
        /// Whether a project's data has changes that are not saved yet.
        /// </summary>
        internal class DataState
        {
            public bool HasUnsavedChanges { get; set; }
        }
    }
}
