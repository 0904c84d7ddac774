namespace ExceptionHandling2
{
    using System;
    using Descriptors3;
    using ErrorHandling4;

    /// <summary>
    /// Handles the exceptions the program catches: decides which to ignore, logs and reports the
    /// others. ErrorHandling6.ErrorHandlerBase is the base of the handlers.
    /// </summary>
    internal interface IExceptionHandler
    {
        bool ShouldIgnore(Exception exception);

        void LogException(Exception exception);

        void ReportException(Exception exception);

        BookSetInfo DescribeException(Exception exception);

        void HandleResult(IErrorHandler record);

        void HandleFailure(IErrorHandler record);

        IErrorHandler TranslateException(Exception exception);
    }
}
