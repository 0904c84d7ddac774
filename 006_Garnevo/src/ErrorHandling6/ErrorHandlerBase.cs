using Descriptors3;
namespace ErrorHandling6
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using ErrorHandling4;
    using ExceptionHandling2;
    using ErrorReporting2;
    using ErrorReporting4;
    using Logging2;

    /// <summary>
    /// Base for exception handlers. Subclasses supply the error record, the log sink, and how a
    /// report maps to crash-report options.
    /// </summary>
    internal abstract class ErrorHandlerBase : IExceptionHandler
    {
        protected abstract IErrorHandler GetRecord();

        protected abstract ILogSink GetErrorLog();

        protected abstract void ApplyAction(ICrashReportOptions options);

        /// <summary>
        /// Turns a finished error report into crash-report options, which ApplyAction then
        /// receives.
        /// </summary>
        protected abstract ICrashReportOptions MapToErrorAction(ErrorReport2 report);

        private readonly List<IErrorHandler> handledErrors;

        private readonly IList<IErrorReporter> reporters;

        /// <summary>
        /// NoInlining stops the JIT from inlining these members, so each one keeps its own frame in
        /// stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ErrorHandlerBase()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldIgnore(Exception a) => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogException(Exception a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportException(Exception a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BookSetInfo DescribeException(Exception a) => null;

        /// <summary>
        /// Private overload that takes an explicit error type, alongside the public single-argument
        /// form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BookSetInfo DescribeException(Exception a, Garnevo.Utilities.Reporting.ErrorProcessing.ErrorType b) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleResult(IErrorHandler a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleFailure(IErrorHandler a)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IErrorHandler TranslateException(Exception a) => null;

        /// <summary>
        /// Virtual, so subclasses can supply their own set of expected exception types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IEnumerable<Type> GetExpectedExceptionTypes() => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICrashReportOptions CreateCrashReportOptions(ErrorReport2 a) => null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ErrorReport2 CreateErrorReport(Garnevo.Utilities.Reporting.ErrorProcessing.ErrorType a, Exception b) => null;

        /// <summary>
        /// The class constraint restricts subprocessors to reference types, so a null entry is
        /// possible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddSubprocessor<T>(IList<T> container, T subprocessor) where T : class
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterSubprocessors()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IErrorHandler FindRecord(Exception a) => null;
    }
}
