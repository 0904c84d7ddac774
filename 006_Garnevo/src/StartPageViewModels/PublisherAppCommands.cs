using System.Windows.Input;

namespace Garnevo.Publisher2.Commands
{
    /// <summary>
    /// The program's commands for opening projects, bound by the pages of the main window.
    /// </summary>
    internal static class PublisherAppCommands
    {
        public static readonly RoutedUICommand OpenFile = new RoutedUICommand("Open", "OpenFile", typeof(PublisherAppCommands), new InputGestureCollection { new KeyGesture(Key.O, ModifierKeys.Control) });

        public static readonly RoutedUICommand OpenRecent = new RoutedUICommand("Open recent", "OpenRecent", typeof(PublisherAppCommands));

        public static readonly RoutedUICommand OpenLocalExisting = new RoutedUICommand("Open existing project", "OpenLocalExisting", typeof(PublisherAppCommands));

        public static readonly RoutedUICommand MergeLocalExisting = new RoutedUICommand("Merge a master into a new project", "MergeLocalExisting", typeof(PublisherAppCommands));
    }
}
