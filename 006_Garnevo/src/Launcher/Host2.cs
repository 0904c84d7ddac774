using System;
using System.Windows;
using System.Windows.Threading;

namespace Launcher
{
    /// <summary>
    /// Hosts the application of one run: runs the first window until the application ends, and
    /// hands exceptions thrown on the UI thread to the program's exception handlers, after which
    /// the program goes on.
    /// </summary>
    internal sealed class Host2
    {
        // Only the exit code is kept: a field of a WPF type would need WPF wherever the host is
        // named, even in Main's last step.
        private int exitCode;

        public Host2(Application application)
        {
            application.DispatcherUnhandledException += OnDispatcherUnhandledException;
        }

        public void Run(Window window)
        {
            exitCode = Application.Current.Run(window);
        }

        /// <summary>
        /// True when the application ended with a non-zero exit code.
        /// </summary>
        public bool ExitedWithError()
        {
            return exitCode != 0;
        }

        private static void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            Program.HandleException(e.Exception);
            e.Handled = true;
        }
    }
}
