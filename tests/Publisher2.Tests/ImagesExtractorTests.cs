using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace Publisher2.Tests
{
    public class ImagesExtractorTests
    {
        /// <summary>An RGB PNG with a colour gradient (filter 0, one zlib block, CRCs computed here).</summary>
        private static byte[] Png(int width, int height)
        {
            var rows = new MemoryStream();
            for (int y = 0; y < height; y++)
            {
                rows.WriteByte(0);
                for (int x = 0; x < width; x++)
                    rows.Write(new[] { (byte)200, (byte)(x * 5), (byte)(y * 5) }, 0, 3);
            }
            var raw = rows.ToArray();
            var zlib = new MemoryStream();
            zlib.Write(new byte[] { 0x78, 0x01 }, 0, 2);
            using (var deflate = new DeflateStream(zlib, CompressionMode.Compress, true))
                deflate.Write(raw, 0, raw.Length);
            uint a = 1, b = 0;
            foreach (var v in raw) { a = (a + v) % 65521; b = (b + a) % 65521; }
            zlib.Write(BigEndian((b << 16) | a), 0, 4);

            var png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            Chunk(png, "IHDR", BigEndian((uint)width).Concat(BigEndian((uint)height)).Concat(new byte[] { 8, 2, 0, 0, 0 }).ToArray());
            Chunk(png, "IDAT", zlib.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        private static byte[] BigEndian(uint v) => new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };

        private static void Chunk(Stream png, string type, byte[] data)
        {
            var body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = 0xFFFFFFFF;
            foreach (var v in body)
                crc = Crc((crc ^ v) & 0xFF) ^ (crc >> 8);
            png.Write(BigEndian((uint)data.Length), 0, 4);
            png.Write(body, 0, body.Length);
            png.Write(BigEndian(crc ^ 0xFFFFFFFF), 0, 4);
        }

        private static uint Crc(uint c)
        {
            for (int k = 0; k < 8; k++)
                c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
            return c;
        }

        private static (int ExitCode, string Output) Run(string dir, params string[] args) =>
            EnvExeRunner.Run(EnvExeRunner.Built("ImagesExtractor.exe"), string.Join(" ", args), dir, new Dictionary<string, string>());

        [Fact]
        public void SavesPageImagesAsJpegAndPrintsTheirBoxes()
        {
            var dir = ExeRunner.NewFolder();
            var builder = new PdfDocumentBuilder();
            var page = builder.AddPage(595, 842);
            page.AddPng(Png(40, 20), new PdfRectangle(72, 600, 272, 700));
            page.AddPng(Png(8, 8), new PdfRectangle(10, 10, 12, 12));
            page.AddPng(Png(30, 30), new PdfRectangle(300, 400.5, 400, 500.5));
            File.WriteAllBytes(Path.Combine(dir, "in.pdf"), builder.Build());

            var run = Run(dir, "in.pdf", "out", "img{0}.jpg", "000");

            Assert.Equal(0, run.ExitCode);
            // The 2-unit image (4 px even at double scale) is too small and skipped; numbers keep each image's position.
            Assert.Equal("True|img001.jpg|72|600|200|100\nTrue|img003.jpg|300|400,5|100|100\n", run.Output);
            foreach (var name in new[] { "img001.jpg", "img003.jpg" })
            {
                var bytes = File.ReadAllBytes(Path.Combine(dir, "out", name));
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, new[] { bytes[0], bytes[1] });
            }
            Assert.False(File.Exists(Path.Combine(dir, "out", "img002.jpg")));
        }

        [Fact]
        public void ErrorsGiveTheirExitCodes()
        {
            var dir = ExeRunner.NewFolder();
            File.WriteAllText(Path.Combine(dir, "broken.pdf"), "not a pdf");

            Assert.Equal(1, Run(dir, "broken.pdf", "out", "img{0}.jpg").ExitCode);
            Assert.Equal(2, Run(dir, "none.pdf", "out", "img{0}.jpg", "000").ExitCode);
            var broken = Run(dir, "broken.pdf", "out", "img{0}.jpg", "000");
            Assert.Equal(4, broken.ExitCode);
            Assert.Contains("Exception", broken.Output);
        }
    }
}
