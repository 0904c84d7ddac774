namespace ErrorReporting.Dialogs
{
    /// <summary>
    /// The texts of the crash report dialog (ErrorReportViewModel); the program ships them in one
    /// language.
    /// </summary>
    internal static class R
    {
        public const string ReportWindow_Title = "Error report";

        public const string ReportWindow_EnteredEmailHintBox = "Your e-mail address, if you want an answer";

        public const string ErrorTypeSipServerIssue = "The server could not be reached";

        public const string AppHasStopped = "The application has stopped working.";
    }
}
