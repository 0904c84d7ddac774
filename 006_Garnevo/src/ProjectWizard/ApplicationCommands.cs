using System.Windows.Input;

namespace Garnevo.Publisher2.Commands
{
    /// <summary>
    /// The new-project wizard's commands (ProjectWizardViewModel): choosing a project, leaving it,
    /// and choosing the project type given as the parameter.
    /// </summary>
    internal static class ApplicationCommands
    {
        public static readonly RoutedUICommand SelectProject = new RoutedUICommand("Select project", "SelectProject", typeof(ApplicationCommands));

        public static readonly RoutedUICommand UnselectProject = new RoutedUICommand("Unselect project", "UnselectProject", typeof(ApplicationCommands));

        public static readonly RoutedUICommand UseProjectType = new RoutedUICommand("Use project type", "UseProjectType", typeof(ApplicationCommands));
    }
}
