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
        private readonly Application application;
        private int exitCode;

        public Host2(Application application)
        {
            this.application = application;
            application.DispatcherUnhandledException += OnDispatcherUnhandledException;
        }

        public void Run(Window window)
        {
            exitCode = application.Run(window);
        }

        /// <summary>
        /// True when the application ended with a non-zero exit code.
        /// </summary>
        public bool pIuSfgPh7r7()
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
