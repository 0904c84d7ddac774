using Descriptors3;
namespace ErrorHandling6
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using Garnevo.Utilities.Reporting.ErrorProcessing;
    using ExceptionExtensions;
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
            handledErrors = new List<IErrorHandler>();
            reporters = new List<IErrorReporter>();
            RegisterSubprocessors();
        }

        /// <summary>
        /// No exception, or one of an expected type (work cancelled or a thread aborted on purpose),
        /// is not reported.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ShouldIgnore(Exception a) => a == null || GetExpectedExceptionTypes().Any(type => type.IsInstanceOfType(a));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LogException(Exception a)
        {
            ILogSink log = GetErrorLog();
            if (log != null)
                log.WriteException(a);
        }

        /// <summary>
        /// Turns the exception into an error report, hands it to the subclass's action (the crash
        /// report dialog) and then the report to each reporter that takes it when the user sends
        /// it. A failure of the action is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReportException(Exception a)
        {
            if (ShouldIgnore(a))
                return;
            IErrorHandler record = TranslateException(a);
            ErrorReport2 report = CreateErrorReport(GetErrorType(a, record), a);
            report.SetContext(record != null ? record.ClassifyError(a) : null);
            try
            {
                ApplyAction(CreateCrashReportOptions(report));
                HandleResult(record);
            }
            catch (Exception failure)
            {
                HandleFailure(record);
                LogException(failure);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BookSetInfo DescribeException(Exception a) => DescribeException(a, GetErrorType(a, TranslateException(a)));

        /// <summary>
        /// Private overload that takes an explicit error type, alongside the public single-argument
        /// form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BookSetInfo DescribeException(Exception a, Garnevo.Utilities.Reporting.ErrorProcessing.ErrorType b) => a.ToBookSetInfo();

        /// <summary>
        /// An exception that a record handles is a known problem, one marked with an expected
        /// error token is expected, any other is fatal.
        /// </summary>
        private static ErrorType GetErrorType(Exception a, IErrorHandler record)
        {
            if (record != null)
                return ErrorType.KnownProblem;
            return ExpectedErrorToken.RetrieveTokenFrom(a) != ExpectedErrorToken.Empty ? ErrorType.Expected : ErrorType.Fatal;
        }

        /// <summary>
        /// A record whose exception was reported stays among the records that handle errors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleResult(IErrorHandler a)
        {
            AddSubprocessor(handledErrors, a);
        }

        /// <summary>
        /// A record whose exception could not be reported handles no more.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void HandleFailure(IErrorHandler a)
        {
            handledErrors.Remove(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IErrorHandler TranslateException(Exception a) => FindRecord(a);

        /// <summary>
        /// Virtual, so subclasses can supply their own set of expected exception types.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual IEnumerable<Type> GetExpectedExceptionTypes() => new[] { typeof(OperationCanceledException), typeof(ThreadAbortException) };

        /// <summary>
        /// The report goes to the reporters that take it; when none does, the user is not asked
        /// to send it nor for their details.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ICrashReportOptions CreateCrashReportOptions(ErrorReport2 a)
        {
            ExpectedErrorToken token = ExpectedErrorToken.RetrieveTokenFrom(a.Error);
            a.SetReporters(reporters.Where(reporter => reporter.IsReportingEnabled() && !reporter.IsExpected(token)).ToList());
            a.DoNotAskUserSendErrorsOption = !a.CanBeSent();
            a.CollectInfoFromUser = a.CanBeSent();
            return MapToErrorAction(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private ErrorReport2 CreateErrorReport(Garnevo.Utilities.Reporting.ErrorProcessing.ErrorType a, Exception b) => new ErrorReport2(a, b);

        /// <summary>
        /// The class constraint restricts subprocessors to reference types, so a null entry is
        /// possible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddSubprocessor<T>(IList<T> container, T subprocessor) where T : class
        {
            if (subprocessor != null && !container.Contains(subprocessor))
                container.Add(subprocessor);
        }

        /// <summary>
        /// The subclass's error record, and the error reporter the program registered.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterSubprocessors()
        {
            AddSubprocessor(handledErrors, GetRecord());
            AddSubprocessor(reporters, ServiceLocator.Resolve<IErrorReporter>());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private IErrorHandler FindRecord(Exception a) => handledErrors.FirstOrDefault(record => record.CanRecover(a));
    }
}
