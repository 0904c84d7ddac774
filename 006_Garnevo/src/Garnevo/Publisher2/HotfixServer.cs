namespace Garnevo.Publisher2
{
    /// <summary>
    /// The server the program's hotfixes (its automatic updates) come from.
    /// </summary>
    internal static class HotfixServer
    {
        /// <summary>
        /// Whether the updates come from the Japanese server; the main server unless set.
        /// </summary>
        public static bool UseJapaneseServer { get; set; }
    }
}
