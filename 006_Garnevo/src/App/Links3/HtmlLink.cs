namespace SkinInfoTree
{
    /// <summary>
    /// One anchor of a text component's HTML as SkinInfoNode reads it: the raw href, the address
    /// made from it, where its text starts and whether it sits in a tooltip.
    /// </summary>
    class HtmlLink
    {
        private readonly bool inTooltip;

        public HtmlLink(string href, int charsFrom, bool inTooltip)
        {
            this.Href = href;
            this.Url = System.Net.WebUtility.HtmlDecode(href).Trim();
            this.CharsFrom = charsFrom;
            this.inTooltip = inTooltip;
        }

        /// <summary>
        /// The href attribute as written in the HTML.
        /// </summary>
        public string Href { get; private set; }

        /// <summary>
        /// The decoded address; the link extractor normalizes it.
        /// </summary>
        public string Url { get; set; }

        public string ErrorMessage { get; set; }

        public int CharsFrom { get; private set; }

        public bool IsInTooltip()
        {
            return this.inTooltip;
        }
    }
}
