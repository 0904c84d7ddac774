/*
 * Builds link highlight entries from text items and merges them with a second set of links.
 * ExtractLinks runs each item's HtmlValue through the SkinInfoNode parser and a mailto regex,
 * normalizes parsed URLs, and places each link over the item's rounded rectangle on its page.
 * Errors within one item are swallowed, so that item yields only the links added before the
 * failure. MergeLinks then combines the extracted links with another set, drops strict duplicates,
 * and removes any entry whose URL is blank.
 */
using Publisher2.Models.Text;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Links4;
using SkinInfoTree;

namespace App.Links3
{
    class LinkExtractor
    {
        /// <summary>
        /// Used both to pull raw link markup out of HTML and to parse each piece into an HtmlLink.
        /// </summary>
        private readonly SkinInfoNode parser;

        public LinkExtractor(SkinInfoNode parser) => this.parser = parser;

        public BookPageHighlighter[] ExtractLinks(TextItemCollection textItems, bool forceStrictLinks)
        {
            // A null collection leaves source null, which gives an empty array; ToArray runs the
            // lazy SelectMany once, so each item is processed once per call.
            IEnumerable<BookPageHighlighter> source = textItems?.SelectMany((TextItem item) => ExtractItemLinks(item, forceStrictLinks));
            IEnumerable<BookPageHighlighter> links;
            if (source == null)
            {
                links = System.Linq.Enumerable.Empty<BookPageHighlighter>();
            }
            else
            {
                links = source;
            }
            return links.ToArray();
        }

        /// <summary>
        /// Returns links for one item, with parsed HTML links first and mailto matches after them
        /// in the list.
        /// </summary>
        private IEnumerable<BookPageHighlighter> ExtractItemLinks(TextItem item, bool forceStrictLinks)
        {
            if (item == null)
            {
                return Enumerable.Empty<BookPageHighlighter>();
            }

            List<BookPageHighlighter> destination = new List<BookPageHighlighter>();
            // Any exception from parsing or link creation is swallowed here, so the item returns
            // whatever links were already added to destination.
            try
            {
                string text = item.HtmlValue;
                if (text != null)
                {
                    List<string> source = parser.ExtractLinks(text);
                    if (source != null)
                    {
                        this.AddHtmlLinks(source, destination, item, forceStrictLinks);
                    }

                    // Captures lazily from mailto: up to the first &amp;subject and never across a
                    // double quote; e.g. "mailto:x&amp;subject=Hi" yields the url group mailto:x.
                    // These matches skip normalization and carry no messages.
                    MatchCollection matches = Regex.Matches(text, "(?<url>mailto:[^\"]*?)&amp;subject");
                    if (matches != null)
                    {
                        this.AddMailtoLinks(matches, destination, item, forceStrictLinks);
                    }
                }
            }
            catch (Exception)
            {
            }
            return destination;
        }

        private void AddHtmlLinks(IEnumerable<string> source, List<BookPageHighlighter> destination, TextItem item, bool forceStrictLinks = true)
        {
            foreach (string link in source)
            {
                HtmlLink htmlLink = parser.ParseHtmlLink(link);
                if (htmlLink != null)
                {
                    // Records the URL as it was before normalization, ahead of Url being replaced
                    // below.
                    htmlLink.ErrorMessage += "Normalized from '" + htmlLink.Url + "'";
                    try
                    {
                        // A null Url throws in NormalizeUrl's StartsWith and lands in the catch,
                        // which falls back to Href and notes that in the message.
                        htmlLink.Url = this.NormalizeUrl(htmlLink.Url);
                    }
                    catch (Exception)
                    {
                        htmlLink.ErrorMessage += $"Failed to normalize: '{htmlLink.Url}', fallback to href: '{htmlLink.Href}'";
                        htmlLink.Url = htmlLink.Href;
                    }
                    BookPageHighlighter item2 = this.CreateLink(item, htmlLink.Url);
                    // Tooltip links report their messages as warnings, and all others report them
                    // as errors.
                    if (htmlLink.IsInTooltip())
                    {
                        item2.WarningMessage = htmlLink.ErrorMessage;
                    }
                    else
                    {
                        item2.ErrorMessage = htmlLink.ErrorMessage;
                    }
                    item2.CharsFrom = htmlLink.CharsFrom;
                    item2.ForceStrictLinks = forceStrictLinks;
                    destination.Add(item2);
                }
            }
        }

        private void AddMailtoLinks(MatchCollection matches, List<BookPageHighlighter> destination, TextItem textItem, bool forceStrictLinks = true)
        {
            // Each match becomes a link, so a mailto repeated in the text produces repeated
            // entries.
            foreach (Match match in matches)
            {
                BookPageHighlighter item = this.CreateLink(textItem, match.Groups["url"].Value);
                destination.Add(item);
            }
        }

        private string NormalizeUrl(string url)
        {
            string result;
            // Absolute, protocol-relative, root-relative and fragment URLs pass through unchanged;
            // every check is a case-sensitive prefix test.
            if (url.StartsWith("http") || url.StartsWith("ftp") || url.StartsWith("//") || url.StartsWith("/") || url.StartsWith("#"))
            {
                result = url;
            }
            else
            {
                if (url.StartsWith("mailto") || url.StartsWith("javascript"))
                {
                    result = url;
                }
                else
                {
                    if (url.StartsWith("www"))
                    {
                        result = "http://" + url;
                    }
                    else
                    {
                        result = url;
                    }
                }
            }
            return result;
        }

        private BookPageHighlighter CreateLink(TextItem textItem, string url)
        {
            // ExtractItemLinks already rejects null items before this is reached, and any throw
            // from here is caught there.
            if (textItem == null)
            {
                throw new Exception("Text Comonent is undefined");
            }

            BookPageHighlighter link;
            // Blank text yields a link with no URL or position, which MergeLinks later drops
            // because its Url is blank.
            if (textItem.Value == null || textItem.Value.Trim() == "")
            {
                BookPageHighlighter emptyLink = new BookPageHighlighter();
                emptyLink.TextItem = textItem;
                link = emptyLink;
            }
            else
            {
                double rotation = textItem.Rotation == null ? 0.0 : (double)textItem.Rotation.Value;
                Rectangle rectangleFromItem;
                // Only exactly 90 or 270 degrees pass true to GetRectangleFromItem, while 180 or
                // 45 pass false; a null Rotation counts as 0.
                if (rotation == 90.0 || rotation == 270.0)
                {
                    rectangleFromItem = RectangleUtils.GetRectangleFromItem(textItem, true);
                }
                else
                {
                    rectangleFromItem = RectangleUtils.GetRectangleFromItem(textItem, false);
                }
                RectangleF rectangle2 = rectangleFromItem;
                Rectangle rectangle3 = Rectangle.Round(rectangle2);

                BookPageHighlighter positionedLink = new BookPageHighlighter();
                // The rounded rectangle's edges become the link's page coordinates.
                positionedLink.PageIndex = textItem.Page;
                positionedLink.Left = rectangle3.Left;
                positionedLink.Top = rectangle3.Top;
                positionedLink.Right = rectangle3.Right;
                positionedLink.Bottom = rectangle3.Bottom;
                positionedLink.TextItem = textItem;
                positionedLink.Url = url;
                link = positionedLink;
            }
            return link;
        }

        /// <summary>
        /// Keeps all extracted links, then appends each text link unless it has ForceStrictLinks
        /// set and matches an extracted link by IsSameLink; non-strict duplicates are kept. Then
        /// every entry with a blank Url is removed, from either set. E.g. extracted {A} and text {A
        /// strict, A loose, B} give A, A, B.
        /// </summary>
        public BookPageHighlighter[] MergeLinks(IEnumerable<BookPageHighlighter> extractedLinks, IEnumerable<BookPageHighlighter> textLinks)
        {
            if (extractedLinks == null)
            {
                extractedLinks = Enumerable.Empty<BookPageHighlighter>();
            }
            if (textLinks == null)
            {
                textLinks = Enumerable.Empty<BookPageHighlighter>();
            }
            List<BookPageHighlighter> result = new List<BookPageHighlighter>(extractedLinks);
            // The lazy Where runs once inside AddRange, and extractedLinks may be enumerated again
            // for each text link.
            IEnumerable<BookPageHighlighter> accepted = textLinks.Where((BookPageHighlighter parsed) => !(parsed.ForceStrictLinks && extractedLinks.Any((BookPageHighlighter element) => IsSameLink(element, parsed))));
            result.AddRange(accepted);
            return result.Where((BookPageHighlighter parsed) => !string.IsNullOrWhiteSpace(parsed.Url)).ToArray();
        }

        private bool IsSameLink(BookPageHighlighter a, BookPageHighlighter b)
        {
            // Requires an exact match on URL, page and all four edges; string == compares Url
            // ordinally and case-sensitively.
            return a.Url == b.Url && a.PageIndex == b.PageIndex && a.Left == b.Left && a.Right == b.Right && a.Top == b.Top && a.Bottom == b.Bottom;
        }

        private PageGeometry2 GetQuality(double value)
        {
            return value < 64.0 ? PageGeometry2.Low : value < 128.0 ? PageGeometry2.Medium : PageGeometry2.High;
        }

        private RectangleF ScaleRectangle(RectangleF rectangle, PageGeometry2 quality)
        {
            float num;
            if (quality == PageGeometry2.Low)
            {
                num = 0.5f;
            }
            else
            {
                if (quality == PageGeometry2.Medium)
                {
                    num = 1f;
                }
                else
                {
                    num = 2f;
                }
            }
            float num2 = num;
            RectangleF result;
            if (num2 != 1f)
            {
                float num3 = (float)(1.0 / num2);
                RectangleF rectangleF = new RectangleF(rectangle.X * num3, rectangle.Y * num3, rectangle.Width * num3, rectangle.Height * num3);
                result = rectangleF;
            }
            else
            {
                result = rectangle;
            }
            return result;
        }
    }
}
