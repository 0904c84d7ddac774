/*
 * Logger that passes its verbosity level to LoggerBase; its static constructor fixes a log
 * directory and a report directory under the application data folder from decoded folder names.
 */
using ___codefort;
using System.IO;

internal partial class VerbosityLogger : LoggerBase
{
    static VerbosityLogger()
    {
        logDirectory = Path.Combine(Garnevo.Publisher2.Globals.ApplicationDataFolder, StringDecoder.Decode("sPXL"));
        reportDirectory = Path.Combine(Garnevo.Publisher2.Globals.ApplicationDataFolder, StringDecoder.Decode("lK^KL"));
    }

    public VerbosityLogger(LogLevel logVerbosity)
        : base(logVerbosity)
    {
    }
    private static readonly string logDirectory;
    private static readonly string reportDirectory;
}
