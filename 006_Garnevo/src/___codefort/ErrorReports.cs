using System;

namespace ___codefort
{
    /// <summary>
    /// The answer a user gave to a message or report dialog.
    /// </summary>
    internal enum MessageResult
    {
        None,
        OK,
        Cancel,
        Retry
    }

    /// <summary>
    /// What the user is told of a problem: a summary, the details, the ways out, and whether it can be
    /// sent in a report.
    /// </summary>
    public abstract class ProblemReport
    {
        public string Summary { get; set; }

        public string Details { get; set; }

        public string[] Solutions { get; set; }

        public bool IsKnown { get; set; }

        public bool IsFatal { get; set; }

        public int ErrorCode { get; set; }

        public bool CanSendReport { get; set; }
    }

    /// <summary>
    /// A report that shows itself to the user and gives back the answer.
    /// </summary>
    internal interface IShowableReport
    {
        MessageResult Show();
    }

    internal interface IErrorReport
    {
    }

    internal interface IExceptionInfo
    {
    }

    /// <summary>
    /// A report made from an exception.
    /// </summary>
    internal class ExceptionReport
    {
        public ExceptionReport(Exception error)
        {
            Error = error;
        }

        public Exception Error { get; private set; }
    }

    /// <summary>
    /// A line of the log of an FTP upload.
    /// </summary>
    internal class FtpLogEntry
    {
    }

    internal class bs : FtpLogEntry
    {
    }

    /// <summary>
    /// A report that carries the log of the FTP upload that failed.
    /// </summary>
    internal interface IFtpLogReport
    {
        System.Collections.Generic.List<FtpLogEntry> FtpLog { get; set; }
    }

    /// <summary>
    /// A report that is saved and sent.
    /// </summary>
    internal abstract class ReportBase
    {
    }
}

namespace Garnevo.Publisher2.Logic.Ftp.FtpBase
{
    /// <summary>
    /// The outcome of an FTP action, with its timing.
    /// </summary>
    internal class FtpResult
    {
        public bool Succeeded { get; set; }

        public TimeSpan Duration { get; set; }

        // The check the FTP settings page makes of a result.
        public bool Successful()
        {
            return Succeeded;
        }
    }
}
