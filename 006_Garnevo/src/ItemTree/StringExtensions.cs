namespace ItemTree
{
    internal static class StringExtensions
    {
        /// <summary>
        /// The text itself, or an empty text for null.
        /// </summary>
        public static string NullToEmpty(this string value)
        {
            return value ?? string.Empty;
        }
    }
}
