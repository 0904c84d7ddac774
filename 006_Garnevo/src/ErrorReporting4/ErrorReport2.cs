using System;
using System.Collections.Generic;
using ErrorHandling6;
using ErrorReporting2;
using Garnevo.Utilities.Reporting.ErrorProcessing;
using ContentMetadata;

namespace ErrorReporting4
{
    /// <summary>
    /// Pairs an error type with the exception it describes, plus optional content metadata as
    /// context.
    /// </summary>
    public class ErrorReport2 : ICrashReportOptions
    {
        public ErrorType Type { get; private set; }
        public Exception Error { get; private set; }

        public IContentMetadata GetContext() { return context; }
        public void SetContext(IContentMetadata context) { this.context = context; }
        private IContentMetadata context;

        public ErrorReport2(ErrorType type, Exception error) { Apply(type, error); }
        /// <summary>
        /// Public entry point taking the same arguments as the constructor.
        /// </summary>
        public void Report(ErrorType type, Exception error) { Apply(type, error); }
        private void Apply(ErrorType type, Exception error) { Type = type; Error = error; }

        // The report as the crash report dialog shows and sends it (ErrorReporting.Dialogs.ErrorReportViewModel).
        private bool sipAppSpecificEnabled;

        public ErrorType ActualErrorType { get { return Type; } }

        public bool DoNotAskUserSendErrorsOption { get; set; }

        public bool RestartOption { get; set; }

        public bool CollectInfoFromUser { get; set; }

        public bool IsSipAppSpecificEnabled() { return sipAppSpecificEnabled; }

        public void EnableSipAppSpecific() { sipAppSpecificEnabled = true; }

        /// <summary>
        /// The error as a document: its message, then its full text.
        /// </summary>
        public System.Windows.Documents.FlowDocument CreateDocument()
        {
            var document = new System.Windows.Documents.FlowDocument();
            if (Error != null)
            {
                document.Blocks.Add(new System.Windows.Documents.Paragraph(new System.Windows.Documents.Run(Error.Message)));
                document.Blocks.Add(new System.Windows.Documents.Paragraph(new System.Windows.Documents.Run(Error.ToString())));
            }
            return document;
        }

        /// <summary>
        /// Hands the report's document to the dialog through its callback.
        /// </summary>
        public System.Threading.Tasks.Task SaveExceptionAsync(Func<System.Windows.Documents.FlowDocument> createDocument)
        {
            return System.Threading.Tasks.Task.FromResult(createDocument());
        }

        // Where the report is sent (the reporters that take it, ErrorHandlerBase) and what the user
        // added in the dialog.
        private IList<IErrorReporter> reporters = new IErrorReporter[0];

        public string UserName { get; private set; }

        public string UserEmail { get; private set; }

        public string UserComment { get; private set; }

        public bool SentByUser { get; private set; }

        public void SetReporters(IList<IErrorReporter> value) { reporters = value; }

        public bool CanBeSent() { return reporters.Count > 0; }

        /// <summary>
        /// The user's name, e-mail and comment, and whether they chose to send the report.
        /// </summary>
        public void SetUserEntries(string name, string email, string comment, bool send)
        {
            UserName = name;
            UserEmail = email;
            UserComment = comment;
            SentByUser = send;
        }

        /// <summary>
        /// Reports the same error again, now to its reporters, when the user chose to send it.
        /// </summary>
        public System.Threading.Tasks.Task RereportErrorAsync(object view)
        {
            if (!SentByUser)
                return System.Threading.Tasks.Task.FromResult(0);
            return System.Threading.Tasks.Task.Run(() =>
            {
                foreach (IErrorReporter reporter in reporters)
                    reporter.Report(this);
            });
        }
    }
}
