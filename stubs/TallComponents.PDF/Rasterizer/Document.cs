// Stand-in for TallComponents' PDF rasterizer Document (outside library, not served by any
// registry): only the members that callers use, reading the PDF with the PdfPig package.
using System.Collections.Generic;
using System.IO;
using UglyToad.PdfPig;

namespace TallComponents.PDF.Rasterizer
{
    public class Document
    {
        /// <summary>Reads the whole stream, so the caller may close it right after.</summary>
        public Document(Stream stream)
        {
            var data = new MemoryStream();
            stream.CopyTo(data);
            var pdf = PdfDocument.Open(data.ToArray());
            var pages = new List<Page>();
            for (int number = 1; number <= pdf.NumberOfPages; number++)
                pages.Add(new Page(pdf.GetPage(number)));
            Pages = pages;
        }

        public IList<Page> Pages { get; private set; }
    }
}
