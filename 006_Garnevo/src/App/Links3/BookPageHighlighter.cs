using Publisher2.Models.Text;

namespace Links4
{
    /// <summary>
    /// A link found on a page: its address, the page and the rounded rectangle it covers, the text
    /// component it came from and the messages raised while reading it.
    /// </summary>
    class BookPageHighlighter
    {
        public string Url { get; set; }

        public string ErrorMessage { get; set; }

        public string WarningMessage { get; set; }

        /// <summary>
        /// Position, in visible characters, where the link's text starts in its text component.
        /// </summary>
        public int CharsFrom { get; set; }

        /// <summary>
        /// A link found in the text that an extracted link of the same place replaces.
        /// </summary>
        public bool ForceStrictLinks { get; set; }

        public int PageIndex { get; set; }

        public int Left { get; set; }

        public int Top { get; set; }

        public int Right { get; set; }

        public int Bottom { get; set; }

        public TextItem TextItem { get; set; }

        /// <summary>
        /// The tree node the link stands for, whose properties a discovery schema lists.
        /// </summary>
        public Visitors.TreeNodeBase Node { get; set; }
    }
}
