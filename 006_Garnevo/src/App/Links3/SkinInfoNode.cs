using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;

namespace SkinInfoTree
{
    /// <summary>
    /// Reads the links of a text component's HTML: ExtractLinks lists its anchors, ParseHtmlLink
    /// turns one of them into an HtmlLink, counting its start in the visible text of the HTML last
    /// given to ExtractLinks.
    /// </summary>
    class SkinInfoNode
    {
        private static readonly Regex AnchorRegex = new Regex("<a\\b[^>]*>.*?</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex HrefRegex = new Regex("^<a\\b[^>]*?\\bhref\\s*=\\s*(?:\"(?<href>[^\"]*)\"|'(?<href>[^']*)'|(?<href>[^\\s>]+))", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex TagRegex = new Regex("<[^>]*>", RegexOptions.Singleline);
        private static readonly Regex TooltipRegex = new Regex("<[^>]*\\bclass\\s*=\\s*[\"'][^\"']*\\btooltip\\b", RegexOptions.IgnoreCase);

        private string html = string.Empty;

        public List<string> ExtractLinks(string html)
        {
            this.html = html ?? string.Empty;
            return AnchorRegex.Matches(this.html).Cast<Match>().Select(match => match.Value).ToList();
        }

        /// <summary>
        /// Null when the text is no anchor with an href.
        /// </summary>
        public HtmlLink ParseHtmlLink(string link)
        {
            Match href = link == null ? Match.Empty : HrefRegex.Match(link);
            if (!href.Success)
            {
                return null;
            }
            int index = this.html.IndexOf(link, System.StringComparison.Ordinal);
            string before = index < 0 ? string.Empty : this.html.Substring(0, index);
            int charsFrom = WebUtility.HtmlDecode(TagRegex.Replace(before, string.Empty)).Length;
            return new HtmlLink(href.Groups["href"].Value, charsFrom, IsInTooltip(before) || TooltipRegex.IsMatch(link));
        }

        /// <summary>
        /// The anchor sits in a tooltip when an element with the tooltip class is still open before it.
        /// </summary>
        private static bool IsInTooltip(string before)
        {
            Match opened = TooltipRegex.Matches(before).Cast<Match>().LastOrDefault();
            if (opened == null)
            {
                return false;
            }
            string tag = Regex.Match(opened.Value, "^<(\\w+)").Groups[1].Value;
            string after = before.Substring(opened.Index);
            return Regex.Matches(after, "<" + tag + "\\b", RegexOptions.IgnoreCase).Count > Regex.Matches(after, "</" + tag + "\\s*>", RegexOptions.IgnoreCase).Count;
        }
    }
}
