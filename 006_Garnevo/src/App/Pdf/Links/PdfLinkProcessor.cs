/*
 * Turns the links found in one HTML string into page-stamped highlighter entries. GetPageLinks
 * resets the links list, makes sure a page context exists, runs the ProcessPage override and
 * returns only entries with a non-blank URL. ProcessPage asks the parser for raw links, parses
 * each one, and copies its URL, message and CharsFrom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using App.Pdf.Processing;
using Links4;
using PdfDocumentLoading;
using Publisher2.Models.Text;
using SkinInfoTree;

namespace App.Pdf.Links
{
    class PdfLinkProcessor : PdfPageProcessor
    {
        private readonly string htmlValue;
        private readonly PdfDocumentSource pdfManager;
        private readonly SkinInfoNode htmlParser;
        /// <summary>
        /// Created fresh in GetPageLinks; ProcessPage adds to it, so it relies on being reached
        /// through GetPageLinks.
        /// </summary>
        private List<BookPageHighlighter> links;

        public PdfLinkProcessor(string htmlValue, PdfDocumentSource pdfManager, SkinInfoNode htmlParser)
        {
            this.htmlValue = htmlValue;
            this.pdfManager = pdfManager;
            this.htmlParser = htmlParser;
        }

        protected override void ProcessPage()
        {
            try
            {
                // The whole htmlValue is parsed on every call, whatever the page; exceptions are
                // swallowed, leaving the links already added.
                List<string> links = htmlParser.ExtractLinks(htmlValue);
                foreach (string link in links)
                {
                    HtmlLink htmlLink = htmlParser.ParseHtmlLink(link);
                    if (htmlLink == null) return;

                    BookPageHighlighter scriptBox = new BookPageHighlighter
                    {
                        Url = htmlLink.Url,
                        ErrorMessage = htmlLink.ErrorMessage,
                        CharsFrom = htmlLink.CharsFrom
                    };
                    // The page number comes from the inherited documentContext.
                    scriptBox.PageIndex = documentContext.Number;
                    this.links.Add(scriptBox);
                }
            }
            catch (Exception)
            {
            }
        }

        public IEnumerable<BookPageHighlighter> GetPageLinks(int page)
        {
            links = new List<BookPageHighlighter>();
            // A context is created only when none exists, so after the first call the earlier
            // context and its Number are kept.
            documentContext = documentContext ?? new PdfFontModel.PdfPageTransform(page);
            ProcessPage();
            return links.Where(x => !string.IsNullOrWhiteSpace(x.Url)).ToList();
        }
    }
}
