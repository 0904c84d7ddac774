namespace Publisher2.Models.Text
{
    /// <summary>
    /// A text component placed on a page: its plain and HTML text, the page, its box in page
    /// units and its rotation in degrees (null when it is not rotated).
    /// </summary>
    class TextItem
    {
        public string Value { get; set; }

        public string HtmlValue { get; set; }

        public int Page { get; set; }

        public double Left { get; set; }

        public double Top { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public double? Rotation { get; set; }
    }
}
