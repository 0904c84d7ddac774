using System.Windows.Input;

namespace Garnevo.Publisher2.Commands
{
    /// <summary>
    /// The project window's commands that no standard command stands for: the About text and the
    /// export of the project as an archive (its gesture is the main window's ExportProject).
    /// </summary>
    internal static class ProjectWindowCommands
    {
        public static readonly RoutedUICommand About = new RoutedUICommand("About", "About", typeof(ProjectWindowCommands));

        public static readonly RoutedUICommand ExportProject = new RoutedUICommand("Export", "ExportProject", typeof(ProjectWindowCommands), new InputGestureCollection { EditorShortcuts.KeyBindings.MainWindow.GetExportProject() });
    }
}
