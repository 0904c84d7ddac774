// Stand-in for the TallComponents PDF Kit Document (outside library, not served by any registry):
// a PDF document opened from a file, with its pages; only what callers use, read with PdfPig.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TallComponents.PDF.Shapes;
using UglyToad.PdfPig;

namespace TallComponents.PDF
{
    public class Document
    {
        /// <summary>Reads the whole file, so it is not held open afterwards.</summary>
        public Document(string path)
        {
            var pdf = PdfDocument.Open(File.ReadAllBytes(path));
            var pages = new List<Page>();
            for (int number = 1; number <= pdf.NumberOfPages; number++)
                pages.Add(new Page(pdf.GetPage(number).GetImages().Select(image => (Shape)new ImageShape())));
            Pages = pages;
        }

        /// <summary>The pages in document order; index 0 is the first page.</summary>
        public IList<Page> Pages { get; private set; }
    }
}
