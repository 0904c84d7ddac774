using ErrorHandling4;
using ErrorHandling6;
using ErrorReporting4;
using Logging2;

namespace ErrorReporting3
{
    /// <summary>
    /// The program's exception handler: the handling of ErrorHandlerBase, with the exception
    /// reporter as its log.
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

        protected override void ApplyAction(ICrashReportOptions options)
        {
        }

        protected override ICrashReportOptions MapToErrorAction(ErrorReport2 report)
        {
            return null;
        }
    }
}
