// Stand-in for the TallComponents PDF Kit (not served by any registry): a character that text
// extraction read from a page. Its only user, TextSizing.TextSizeTable, takes it as a parameter
// and calls no member, so it has none; extraction itself would be PdfPig's (its Letter).
namespace TallComponents.PDF.TextExtraction
{
    public class Glyph
    {
    }
}
