namespace SwfExtras
{
    internal static class StringExtensions
    {
        /// <summary>
        /// The text with its first character upper-cased ("size" gives "Size"); the rest is kept.
        /// </summary>
        public static string ToFirstCharUpper(this string value)
        {
            if (string.IsNullOrEmpty(value))
                return value;
            return char.ToUpperInvariant(value[0]) + value.Substring(1);
        }
    }
}
