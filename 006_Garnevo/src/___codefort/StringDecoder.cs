using System.Text;

namespace ___codefort
{
    /// <summary>
    /// Looks up the program's hidden strings. They stay encoded: each call gives a placeholder made
    /// from its argument (hex digits only, so it is safe as a string.Format pattern).
    /// </summary>
    internal static class StringDecoder
    {
        public static string Decode(string value)
        {
            var result = new StringBuilder("S");
            foreach (char c in value)
                result.Append(((int)c).ToString("x2"));
            return result.ToString();
        }

        public static string qfy(string value)
        {
            return Decode(value);
        }

        public static string zjq(string value)
        {
            return Decode(value);
        }
    }
}
