namespace GlyphClasses
{
    /// <summary>
    /// The class of a run of text, by which its size is scaled (TextSizeTable) and its page quality
    /// judged (PageQualityModel).
    /// </summary>
    internal enum GlyphClass
    {
        Normal,
        Light,
        Wide,
        Heading,
        NormalItalic,
        HeadingBold,
        LightItalic,
        NormalBold,
        Small,
        Tiny,
        Subscript,
        Superscript,
        Caption,
        Footnote,
        Hidden
    }
}
