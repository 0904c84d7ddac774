// Stand-in for TallComponents' PDF rasterizer Page (outside library, not served by any
// registry): only the members that callers use, over a PdfPig page.
using System.Collections.Generic;
using System.Linq;

namespace TallComponents.PDF.Rasterizer
{
    public class Page
    {
        private readonly UglyToad.PdfPig.Content.Page m_Page;

        internal Page(UglyToad.PdfPig.Content.Page page)
        {
            m_Page = page;
        }

        /// <summary>The images drawn on the page, in drawing order.</summary>
        public IEnumerable<ExtractedImageInfo> ExtractImages()
        {
            return m_Page.GetImages().Select(image => new ExtractedImageInfo(image)).ToList();
        }
    }
}
