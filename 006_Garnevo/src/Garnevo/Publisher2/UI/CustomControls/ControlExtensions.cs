using System.Text.RegularExpressions;
using System.Windows;

namespace Garnevo.Publisher2.UI.Extensions
{
    /// <summary>
    /// Small helpers the custom controls share.
    /// </summary>
    internal static class ControlExtensions
    {
        /// <summary>
        /// Gives the element the style of the current theme; null keeps its default style.
        /// </summary>
        public static void SetThemeStyle(this FrameworkElement element, Style style)
        {
            element.Style = style;
        }

        /// <summary>
        /// The text without its HTML tags.
        /// </summary>
        public static string RemoveHtmlTags(this string text)
        {
            return Regex.Replace(text, "<[^>]*>", string.Empty);
        }
    }
}
