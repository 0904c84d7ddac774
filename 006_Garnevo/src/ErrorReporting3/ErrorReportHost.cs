using System.Windows;
using System.Windows.Threading;
using ErrorHandling4;
using ErrorHandling6;
using ErrorReporting.Dialogs;
using ErrorReporting4;
using Logging2;

namespace ErrorReporting3
{
    /// <summary>
    /// The program's exception handler: the handling of ErrorHandlerBase, with the exception
    /// reporter as its log; a report is shown to the user in the crash report dialog.
    /// </summary>
    internal class ErrorReportHost : ErrorHandlerBase
    {
        private readonly ExceptionReporter reporter;

        public ErrorReportHost(ExceptionReporter reporter)
        {
            this.reporter = reporter;
        }

        protected override IErrorHandler GetRecord()
        {
            return null;
        }

        protected override ILogSink GetErrorLog()
        {
            return reporter;
        }

        /// <summary>
        /// Shows the crash report dialog on the application's thread (on this one before the
        /// application runs).
        /// </summary>
        protected override void ApplyAction(ICrashReportOptions options)
        {
            ErrorReport2 report = (ErrorReport2)options;
            Dispatcher dispatcher = Application.Current != null ? Application.Current.Dispatcher : Dispatcher.CurrentDispatcher;
            dispatcher.Invoke(() => ShowReportWindow(report));
        }

        /// <summary>
        /// The report holds its options (whether the user is asked to send it and for their details).
        /// </summary>
        protected override ICrashReportOptions MapToErrorAction(ErrorReport2 report)
        {
            return report;
        }

        private static void ShowReportWindow(ErrorReport2 report)
        {
            ErrorReportViewModel viewModel = new ErrorReportViewModel(report, null);
            ReportWindow window = new ReportWindow();
            viewModel.BindWindow(window);
            viewModel.AddCommandBindings(window.CommandBindings);
            viewModel.RequestClose += (sender, e) => window.Close();
            window.DataContext = viewModel;
            window.ShowDialog();
        }
    }
}
