using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using App.Ftp2;
using App.Links3;
using App.Pdf.Links;
using BuildConfigurations;
using Geometry;
using Graphics;
using Hashing;
using HitTesting;
using IdAllocation;
using ImageConversion;
using ImageFactories;
using Links4;
using Logging3;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Publisher2.Models.Text;
using SkinInfoTree;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The main program's 006/src/App and folders G to L: link extraction from text components and
    /// PDF pages, id allocation, hit testing, the string hash, the image editor, the FTP upload
    /// manifest and the buffered log sink.
    /// </summary>
    public class AreaGtoLTests
    {
        private static TextItem Text(string html, int page = 3, double? rotation = null)
        {
            return new TextItem { HtmlValue = html, Value = "text", Page = page, Left = 10, Top = 20, Width = 40, Height = 10, Rotation = rotation };
        }

        [Fact]
        public void LinkExtractorTurnsTheAnchorsAndMailtoLinksOfATextItemIntoPageLinks()
        {
            var items = new TextItemCollection { Text("See <a href=\"example.com/a\">this</a> and <a href=\"mailto:x@y.z&amp;subject=Hi\">mail</a>") };

            BookPageHighlighter[] links = new LinkExtractor(new SkinInfoNode()).ExtractLinks(items, true);

            // A relative address stays as written; the mailto anchor is also read up to &amp;subject.
            Assert.Equal(new[] { "example.com/a", "mailto:x@y.z&subject=Hi", "mailto:x@y.z" }, links.Select(l => l.Url));
            Assert.All(links, l => Assert.Equal(3, l.PageIndex));
            Assert.Equal(new[] { 10, 20, 50, 30 }, new[] { links[0].Left, links[0].Top, links[0].Right, links[0].Bottom });
            Assert.Equal("Normalized from 'example.com/a'", links[0].ErrorMessage);
            Assert.Equal(4, links[0].CharsFrom);
            Assert.True(links[0].ForceStrictLinks);
        }

        [Fact]
        public void LinkExtractorSwapsTheSidesOfAQuarterTurnedItemAndGivesNoLinksForNoItems()
        {
            var extractor = new LinkExtractor(new SkinInfoNode());

            BookPageHighlighter link = extractor.ExtractLinks(new TextItemCollection { Text("<a href=\"http://a.b\">a</a>", rotation: 90) }, false).Single();

            // 40 x 10 turned a quarter keeps its centre (30, 25) and becomes 10 x 40.
            Assert.Equal(new[] { 25, 5, 35, 45 }, new[] { link.Left, link.Top, link.Right, link.Bottom });
            Assert.Empty(extractor.ExtractLinks(null, false));
        }

        [Fact]
        public void AnAnchorInATooltipWarnsInsteadOfFailingAndTextWithoutAnchorsGivesNoLinks()
        {
            var extractor = new LinkExtractor(new SkinInfoNode());

            BookPageHighlighter link = extractor.ExtractLinks(new TextItemCollection { Text("<span class=\"tooltip\">go <a href='http://t.o'>t</a></span>") }, true).Single();

            Assert.Equal("Normalized from 'http://t.o'", link.WarningMessage);
            Assert.Null(link.ErrorMessage);
            Assert.Empty(extractor.ExtractLinks(new TextItemCollection { Text("plain <b>text</b>") }, true));
        }

        [Fact]
        public void MergeLinksDropsAStrictTextLinkThatAnExtractedLinkCoversAndLinksWithoutAddress()
        {
            Func<string, int, bool, BookPageHighlighter> link = (url, left, strict) =>
                new BookPageHighlighter { Url = url, PageIndex = 1, Left = left, Top = 2, Right = 30, Bottom = 40, ForceStrictLinks = strict };
            var extracted = new[] { link("http://a", 1, false), link(" ", 1, false) };
            var text = new[] { link("http://a", 1, true), link("http://a", 1, false), link("http://a", 5, true), link("", 9, false) };

            BookPageHighlighter[] merged = new LinkExtractor(new SkinInfoNode()).MergeLinks(extracted, text);

            Assert.Equal(new[] { extracted[0], text[1], text[2] }, merged);
            Assert.Empty(new LinkExtractor(new SkinInfoNode()).MergeLinks(null, null));
        }

        [Fact]
        public void PdfLinkProcessorKeepsTheFirstPageAndStopsAtTheFirstAnchorWithoutAddress()
        {
            var processor = new PdfLinkProcessor("<a href=\"http://one\">1</a><a name=\"x\">2</a><a href=\"http://three\">3</a>", null, new SkinInfoNode());

            Assert.Equal(new[] { "http://one" }, processor.GetPageLinks(4).Select(l => l.Url));
            // A later call for another page still reports the page of the first call.
            Assert.Equal(4, processor.GetPageLinks(7).Single().PageIndex);
        }

        [Fact]
        public void IdAllocatorHonoursAnIntendedIdOnlyAtOrPastItsCounterAndReleasesOnlyTheLastId()
        {
            var allocator = new IdAllocator();

            Assert.Equal(new[] { 0, 1, 10, 11, 12 }, new[] { allocator.Allocate(), allocator.Allocate(), allocator.Allocate(10), allocator.Allocate(), allocator.Allocate(5) });
            allocator.Release(11);
            Assert.Equal(13, allocator.Allocate());
            allocator.Release(13);
            Assert.Equal(13, allocator.Allocate());
            allocator.Reset();
            Assert.Equal(0, allocator.Allocate());
        }

        [Fact]
        public void HitTestFindsOverlappingRectanglesAndSegmentsCrossingARectangle()
        {
            var rect = new RectCorners(new System.Windows.Rect(0, 0, 10, 10));

            Assert.True(rect.Intersects(new RectCorners(new System.Windows.Rect(5, 5, 2, 2))));
            Assert.False(rect.IntersectsRect(new System.Windows.Rect(20, 20, 2, 2)));
            Assert.True(new System.Windows.Point(-5, -5).IsSegmentInRect(new System.Windows.Point(15, 15), new System.Windows.Rect(0, 0, 10, 10)));
            Assert.False(new System.Windows.Point(-5, 20).IsSegmentInRect(new System.Windows.Point(15, 20), new System.Windows.Rect(0, 0, 10, 10)));

            // A segment straight through the middle crosses; the corners keep their names, and a
            // rectangle lying above does not meet this one.
            Assert.True(new System.Windows.Point(-5, 5).IsSegmentInRect(new System.Windows.Point(15, 5), new System.Windows.Rect(0, 0, 10, 10)));
            Assert.Equal(new System.Windows.Point(0, 10), rect.BottomLeft);
            Assert.False(rect.Intersects(new RectCorners(new System.Windows.Rect(5, -2, 2, 1))));

            // A point is inside the quad given by three consecutive corners, and one beside it is not.
            Assert.True(new System.Windows.Point(5, 5).IsInsideQuad(new System.Windows.Point(0, 0), new System.Windows.Point(10, 0), new System.Windows.Point(10, 10)));
            Assert.False(new System.Windows.Point(15, 5).IsInsideQuad(new System.Windows.Point(0, 0), new System.Windows.Point(10, 0), new System.Windows.Point(10, 10)));
        }

        [Fact]
        public void StringHashIsTheSameForTheSameTextAndStaysStable()
        {
            // 0x61 times the FNV prime 16777619, from a zero start: the value stored checksums use.
            Assert.Equal(1627429043u, Crc32.ComputeStringHash("a"));
            Assert.Equal(Crc32.ComputeStringHash("page.swf"), Crc32.ComputeStringHash("page.swf"));
            Assert.NotEqual(Crc32.ComputeStringHash("page1.swf"), Crc32.ComputeStringHash("page2.swf"));
        }

        private static IImageEditor Image(int width, int height, Color color)
        {
            IImageEditor editor = new ImageFactoryProvider(Enumerable.Empty<IImageConverter>(), null).Create(width, height);
            using (var graphics = System.Drawing.Graphics.FromImage(editor.GetBitmap()))
            {
                graphics.Clear(color);
            }
            return editor;
        }

        [Fact]
        public void ImageEditorFitsCropsAndPadsToTheTargetSize()
        {
            using (IImageEditor image = Image(400, 200, Color.Red))
            using (IImageEditor fitted = image.Fit(new Size(100, 100)))
            using (IImageEditor cropped = image.Crop(new Size(100, 100)))
            using (IImageEditor padded = image.Pad(new Size(100, 100), true))
            {
                Assert.Equal(new Size(100, 50), fitted.GetBitmap().Size);
                Assert.Equal(new Size(100, 100), cropped.GetBitmap().Size);
                Assert.Equal(Color.Red.ToArgb(), cropped.GetBitmap().GetPixel(2, 2).ToArgb());
                // Padding keeps the 100 x 50 picture in the middle and leaves transparent margins.
                Assert.Equal(0, padded.GetBitmap().GetPixel(50, 5).A);
                Assert.Equal(Color.Red.ToArgb(), padded.GetBitmap().GetPixel(50, 50).ToArgb());
                Assert.Equal(new Size(400, 200), image.GetBitmap().Size);
            }
        }

        [Fact]
        public void ImageEditorQuantizesToAPaletteAndSavesJpeg()
        {
            using (IImageEditor image = Image(20, 20, Color.Blue))
            {
                using (var graphics = System.Drawing.Graphics.FromImage(image.GetBitmap()))
                {
                    graphics.FillRectangle(Brushes.Yellow, 0, 0, 10, 20);
                }
                using (IImageEditor quantized = image.Quantize(2))
                {
                    Bitmap bitmap = quantized.GetBitmap();
                    Assert.Equal(PixelFormat.Format8bppIndexed, bitmap.PixelFormat);
                    // Colours are counted with the low three bits of red, green and blue dropped.
                    Assert.Equal(Color.FromArgb(255, 248, 248, 0).ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
                    Assert.Equal(Color.FromArgb(255, 0, 0, 248).ToArgb(), bitmap.GetPixel(15, 2).ToArgb());
                }
                var jpeg = new MemoryStream();
                image.SaveJpeg(jpeg, 80);
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.ToArray().Take(2));
            }
        }

        [Fact]
        public void FtpUploadManifestKeepsItsBasePathsThroughSaveAndLoad()
        {
            string file = Path.Combine(Path.GetTempPath(), "ftp-manifest-" + Guid.NewGuid().ToString("N") + ".xml");
            var manifest = new FtpUploadInfo();
            manifest.SetBasePaths("/home/user/book", "/public_html/book");
            try
            {
                FtpUploadInfo.Save(manifest, file);
                FtpUploadInfo loaded = FtpUploadInfo.Load(file);

                Assert.Equal("/home/user/book", loaded.LocalBasePath);
                Assert.Equal("/public_html/book", loaded.RemoteBasePath);
                Assert.Null(loaded.RootFolder);
            }
            finally
            {
                File.Delete(file);
            }
        }

        private sealed class RecordingSink : BufferedLogSink
        {
            public readonly List<string> Written = new List<string>();
            public readonly List<Exception> Handled = new List<Exception>();
            public string FailOn;

            public RecordingSink(BuildConfiguration configuration) : base(configuration)
            {
            }

            protected override uint GetMaxQueueSize()
            {
                return 3;
            }

            protected override void ProcessEntry(LogEntry entry)
            {
                if (entry.Message == FailOn)
                    throw new IOException("log file locked");
                Written.Add(entry.Message);
            }

            protected override void OnException(Exception exception)
            {
                Handled.Add(exception);
            }
        }

        [Fact]
        public void LogSinkWritesItsQueueInOrderOnceFullAndKeepsDebugEntriesForDebugBuildsOnly()
        {
            var sink = new RecordingSink(BuildConfiguration.Default);

            sink.WriteMessage("one");
            sink.WriteMessage("debug only", BuildConfiguration.Debug);
            sink.WriteException(new InvalidOperationException("two"));
            Assert.Empty(sink.Written);
            sink.WriteMessage("three");

            Assert.Equal("one", sink.Written[0]);
            Assert.Contains("two", sink.Written[1]);
            Assert.Equal("three", sink.Written[2]);
            Assert.Empty(sink.GetEntries());

            var debugSink = new RecordingSink(BuildConfiguration.Debug);
            debugSink.WriteMessage("debug only", BuildConfiguration.Debug);
            debugSink.Flush();
            Assert.Equal(new[] { "debug only" }, debugSink.Written);
        }

        [Fact]
        public void LogSinkHandsAFailureOnAtFlushAndBreaksWhenAnEntryCannotBeWritten()
        {
            var sink = new RecordingSink(BuildConfiguration.Default) { FailOn = "bad" };
            var failure = new InvalidOperationException("fatal");

            sink.WriteFailure(failure);
            sink.Flush();
            Assert.Equal(new[] { failure }, sink.Handled);
            Assert.Null(sink.GetLastException());

            sink.WriteMessage("bad");
            sink.WriteMessage("after");
            sink.Flush();

            Assert.True(sink.IsBroken);
            Assert.IsType<IOException>(sink.GetLastException());
            Assert.Equal(new[] { "bad", "after" }, sink.GetEntries().Select(e => e.Message));
            sink.WriteMessage("ignored");
            Assert.Equal(2, sink.GetEntries().Count());
        }
    }
}
