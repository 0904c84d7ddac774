using ___codefort;
using System.Collections.Generic;

internal sealed partial class FtpErrorReport
{
    private List<FtpLogEntry> ftpLog;
}
