namespace Support
{
    /// <summary>
    /// Looks up the tuner's hidden strings. They stay hidden: each id gives its own placeholder made
    /// from the number.
    /// </summary>
    internal static class NativeBridge
    {
        public static string DecryptString(int id)
        {
            return "N" + id;
        }
    }
}
