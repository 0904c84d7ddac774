using System.Windows.Input;

namespace Garnevo.Publisher.Resources
{
    /// <summary>
    /// The crash report dialog's commands (ErrorReporting.Dialogs.ErrorReportViewModel).
    /// </summary>
    internal static class Command
    {
        public static readonly RoutedUICommand SelectAll = new RoutedUICommand("Select all", "SelectAll", typeof(Command));

        public static readonly RoutedUICommand ShowErrorReport = new RoutedUICommand("Show error report", "ShowErrorReport", typeof(Command));
    }
}
