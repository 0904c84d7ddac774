using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Garnevo.Publisher2.Publishing.BusinessLogic;
using Garnevo.Publisher2.UITools.MessageBoxes;

namespace Garnevo.Publisher2.ViewModels.Main.OperationObserver
{
    /// <summary>
    /// The state an operation and its pre-operation handlers share; a false Success stops it.
    /// </summary>
    internal class OperationStep
    {
        public bool Success { get; set; } = true;
    }

    /// <summary>
    /// A modal window that runs an operation while it shows the operation's title and a progress
    /// bar. When shown it runs the PreOpHandlers in turn on the UI thread, then the operation on a
    /// worker thread; it closes with DialogResult = the step's Success. An error is shown and
    /// counts as failure.
    /// </summary>
    internal class OperationObserverWindow : Window
    {
        private readonly Func<OperationStep, bool> operation;

        private OperationObserverWindow(Func<OperationStep, bool> operation, ExecutedRoutedEventArgs e, string title, string titleDescr, bool supportsSteps)
        {
            this.operation = operation;
            Owner = BusinessLogicUtils.GetWinFromCommandArgs(e);
            WindowStartupLocation = Owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen;
            Title = title;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            var panel = new StackPanel { Margin = new Thickness(16), MinWidth = 320 };
            panel.Children.Add(new TextBlock { Text = titleDescr, Margin = new Thickness(0, 0, 0, 8) });
            panel.Children.Add(new ProgressBar { Height = 16, IsIndeterminate = true });
            Content = panel;
            ContentRendered += async (sender, args) => DialogResult = await Run();
        }

        public List<Action<OperationStep>> PreOpHandlers { get; } = new List<Action<OperationStep>>();

        public static OperationObserverWindow Create(Func<OperationStep, bool> operation, ExecutedRoutedEventArgs e, string title = null, string titleDescr = null, bool supportsSteps = false)
        {
            return new OperationObserverWindow(operation, e, title, titleDescr, supportsSteps);
        }

        /// <summary>
        /// setup adds the work to the window, as PreOpHandlers.
        /// </summary>
        public static OperationObserverWindow Create(Action<OperationObserverWindow> setup, ExecutedRoutedEventArgs e, bool supportsSteps = false, string title = null, string titleDescr = null)
        {
            var window = new OperationObserverWindow(null, e, title, titleDescr, supportsSteps);
            setup(window);
            return window;
        }

        private async Task<bool> Run()
        {
            var step = new OperationStep();
            try
            {
                foreach (var handler in PreOpHandlers)
                {
                    handler(step);
                    if (!step.Success)
                        return false;
                }
                if (operation != null)
                    step.Success = await Task.Run(() => operation(step));
            }
            catch (Exception ex)
            {
                Message.FromException(ex).Show();
                return false;
            }
            return step.Success;
        }
    }

    internal static class OfferSelectAMasterOpWinStrings
    {
        public const string Title = "Select a master";

        public const string OpDescr = "Merging the selected master into a new project...";
    }

    internal static class RestoreProjectFromPublowStrings
    {
        public const string Title = "Restore project from publication";

        public const string Status0 = "Restoring the project from the publication...";
    }
}
