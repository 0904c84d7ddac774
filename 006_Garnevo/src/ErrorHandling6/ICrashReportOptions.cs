namespace ErrorHandling6
{
    /// <summary>
    /// What is to be done about a crash report (ErrorHandlerBase maps each report to its options
    /// and applies them); the options belong to each handler.
    /// </summary>
    public interface ICrashReportOptions
    {
    }
}
