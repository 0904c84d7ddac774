/*
 * Known-problem report built from an exception that carries an FTP log list and shows itself in a
 * ReportDialogFactory dialog, returning its result.
 */
using ___codefort;
using System;
using System.Collections.Generic;

internal sealed partial class FtpErrorReport : KnownProblemReport, IFtpLogReport, IShowableReport
{
    public FtpErrorReport(Exception error)
        : base(error)
    {
    }

    public List<FtpLogEntry> FtpLog
    {
        get { return ftpLog; }
        set { ftpLog = value; }
    }

    public MessageResult Show()
    {
        return ReportDialogFactory.Create(this).Show();
    }
}
