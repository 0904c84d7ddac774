using System.Collections.Generic;

namespace Publisher2.Models.Text
{
    /// <summary>
    /// The text components the links of a page are extracted from (LinkExtractor.ExtractLinks).
    /// </summary>
    class TextItemCollection : List<TextItem>
    {
    }
}
