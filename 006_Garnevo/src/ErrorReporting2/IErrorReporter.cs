/*
 * Reports errors when reporting is enabled, and tells whether an error token is marked as
 * expected.
 */
using ErrorReporting4;
using Garnevo.Utilities.Reporting.ErrorProcessing;

namespace ErrorReporting2
{
    public interface IErrorReporter
    {
        bool IsReportingEnabled();

        bool IsExpected(ExpectedErrorToken token);

        void Report(ErrorReport2 report);
    }
}
