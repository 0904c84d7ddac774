using System.Collections.Generic;
using System.Windows.Input;
using App.Presentation;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.Projects.ProjectBase;
using VideoFormats;

namespace PublisherShell
{
    /// <summary>
    /// A page the shell window shows as its current page (ShellWindow.CurrentPage): the start page
    /// and the project window. The project members do nothing here; the project window overrides them.
    /// </summary>
    internal abstract class MainWindowViewModel : CommandBindingHostBase
    {
        public abstract string Title { get; }

        /// <summary>
        /// The file name of the project shown in an undocked view; none by default.
        /// </summary>
        public string UndockedViewProjectFilename { get; protected set; }

        public virtual void InitializeUI()
        {
        }

        public virtual DialogWindowBase.ClosingDecision CreateProjectContext()
        {
            return null;
        }

        public virtual void Refresh(object parameter)
        {
        }

        public virtual void Reload()
        {
        }

        protected virtual bool CanCloseWindow()
        {
            return true;
        }

        protected virtual bool HasOpenProject()
        {
            return false;
        }

        protected virtual void CreateProject(ProjectType projectType, string path, bool runThroughConfigDialog)
        {
        }

        protected virtual void LoadProjectFile(string path)
        {
        }

        protected virtual void OpenProjectFromPath(string path)
        {
        }

        protected virtual void OnCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        protected virtual void HandleExecuted(object sender, ExecutedRoutedEventArgs e)
        {
        }

        protected virtual void OnFilesDropped(List<string> files, VideoFormat format)
        {
        }
    }
}
