namespace Garnevo.Publisher2.Translations.Logic.Reporting
{
    /// <summary>
    /// The texts a known problem shows when it has none of its own.
    /// </summary>
    internal static class KnownProblemResolution
    {
        public static string DefaultTitle { get { return "A problem occurred"; } }

        public static string DefaultDescription { get { return "The operation could not be completed."; } }

        public static string DefaultSolution { get { return "Try again. If the problem remains, send the error report."; } }
    }
}
