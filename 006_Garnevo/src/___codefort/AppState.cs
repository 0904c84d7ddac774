// The open project goes by these names too; they are one type, so that a lookup under any of them
// finds the one registered instance.
global using BookProject = ___codefort.AppState;
global using IHostProject = ___codefort.AppState;

namespace ___codefort
{
    /// <summary>
    /// The open project: the book being edited and its settings. Registered in the ServiceLocator
    /// while a project is open; its publication's preview is hosted by it.
    /// </summary>
    internal partial class AppState : Collections5.IEditorSession, PublicationPreview.IBrowserNavigationHost
    {
        /// <summary>
        /// The project's type (read by the publisher modules, ModuleBase.ProjectType).
        /// </summary>
        public Garnevo.Publisher2.Projects.ProjectBase.ProjectType Type { get; set; }

        /// <summary>
        /// The project's settings, written into error reports (ProjectInfo2).
        /// </summary>
        public object Settings { get; set; }

        /// <summary>
        /// The project file (its header; the book's data is in the folder of its name beside it).
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// The project's name: its file's name.
        /// </summary>
        public string Name
        {
            get { return System.IO.Path.GetFileNameWithoutExtension(FilePath); }
        }

        /// <summary>
        /// True once the book or a page of it changed after the last load or save.
        /// </summary>
        public bool HasUnsavedChanges { get; set; }
    }
}
