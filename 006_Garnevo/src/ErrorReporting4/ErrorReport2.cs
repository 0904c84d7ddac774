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

        public IContentMetadata GetContext() { return null; }
        public void SetContext(IContentMetadata context) { }
        private IContentMetadata context;

        public ErrorReport2(ErrorType type, Exception error) { }
        /// <summary>
        /// Public entry point taking the same arguments as the constructor.
        /// </summary>
        public void Report(ErrorType type, Exception error) { }
        private void Apply(ErrorType type, Exception error) { }
    }
}
