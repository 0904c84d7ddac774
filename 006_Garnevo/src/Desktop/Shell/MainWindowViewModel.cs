using System;
using System.Collections.Generic;
using System.Windows.Input;
using App.Presentation;
using Garnevo.Publisher2.Framework;
using Garnevo.Publisher2.Projects.ProjectBase;
using VideoFormats;
using Garnevo.Publisher2.UITools.MessageBoxes;
using Garnevo.Publisher2.ViewModels.Main.StartPage;
using Garnevo.Publisher2.ViewModels.Main.Updater;
using Garnevo.Publisher2.ViewModels.PublicationManager;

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
        /// The shell that shows this page; it sets itself when the page becomes its current one.
        /// </summary>
        public Desktop.Shell.ShellWindow Shell { get; set; }

        /// <summary>
        /// Opens the project at the path in this page; false when no project is open afterwards.
        /// </summary>
        public bool OpenProject(string path)
        {
            OpenProjectFromPath(path);
            return HasOpenProject();
        }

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

        /// <summary>
        /// Asked when the window that shows the page closes; false keeps it open.
        /// </summary>
        public bool ConfirmClose()
        {
            return CanCloseWindow();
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

        // Members the start page (StartPageViewModels.StartPageViewModel) uses.

        /// <summary>
        /// A page value kept by GetValue/SetValue, with the value it has until one is set.
        /// </summary>
        protected sealed class PageProperty
        {
            public PageProperty(string name, object defaultValue)
            {
                Name = name;
                DefaultValue = defaultValue;
            }

            public string Name { get; }

            public object DefaultValue { get; }
        }

        protected static readonly PageProperty SelectedTabIndexProperty = new PageProperty("SelectedTabIndex", 0);

        protected static readonly PageProperty SelectedTabProperty = new PageProperty("SelectedTab", StartPageTab.QuickStart);

        private readonly Dictionary<PageProperty, object> pageValues = new Dictionary<PageProperty, object>();

        protected object GetValue(PageProperty property)
        {
            return pageValues.TryGetValue(property, out var value) ? value : property.DefaultValue;
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged under the property's name; an equal value
        /// raises nothing.
        /// </summary>
        protected void SetValue(PageProperty property, object value)
        {
            if (Equals(GetValue(property), value))
                return;
            pageValues[property] = value;
            RaisePropertyChanged(property.Name);
        }

        /// <summary>
        /// The page's sub-view; Initial is its first one.
        /// </summary>
        public enum DisplayMode
        {
            Initial = 0
        }

        private DisplayMode mode;

        public DisplayMode Mode
        {
            get { return mode; }
            set { RaiseAndSetIfChanged(ref mode, value); }
        }

        /// <summary>
        /// The publisher (project) manager of the page; the start page opens, merges and restores
        /// projects through it.
        /// </summary>
        public PublisherManager PublisherManager { get; protected set; } = new PublisherManager();

        /// <summary>
        /// One state for all update checks of the program, so that a check runs once at a time.
        /// </summary>
        public static UpdateCheckerState UpdateCheckerStaticState { get; } = new UpdateCheckerState();

        private bool isBusy;

        /// <summary>
        /// Runs a command's work unless another command's work is still running; an error is shown
        /// in a message box instead of leaving the command.
        /// </summary>
        protected void RunCommandIfNotBusyInBox(object sender, ExecutedRoutedEventArgs args, Action<ExecutedRoutedEventArgs> action)
        {
            if (isBusy)
                return;
            isBusy = true;
            try
            {
                action(args);
            }
            catch (Exception e)
            {
                Message.FromException(e).Show();
            }
            finally
            {
                isBusy = false;
            }
        }

        protected void OnOpen_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !isBusy;
        }

        // The toolbar mode of the undocked view (the project window's Save As caption follows it).
        public string UndockedViewToolbarMode { get; protected set; }

        // The font the main window's content is shown in (content editor items read it).
        public static string PrimaryFont
        {
            get { return System.Windows.SystemFonts.MessageFontFamily.Source; }
        }
    }
}
