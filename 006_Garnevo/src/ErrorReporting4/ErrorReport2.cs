using System;
using Garnevo.Utilities.Reporting.ErrorProcessing;
using ContentMetadata;

namespace ErrorReporting4
{
    /// <summary>
    /// Pairs an error type with the exception it describes, plus optional content metadata as
    /// context.
    /// </summary>
    public class ErrorReport2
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

        /// <summary>
        /// Reports the same error again.
        /// </summary>
        public System.Threading.Tasks.Task RereportErrorAsync(object view)
        {
            Report(Type, Error);
            return System.Threading.Tasks.Task.FromResult(0);
        }
    }
}
