// Stand-in for TallComponents' PDF rasterizer image info (outside library, not served by any
// registry): the decoded image of a PdfPig page image and where the page places it.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using UglyToad.PdfPig.Content;

namespace TallComponents.PDF.Rasterizer
{
    public class ExtractedImageInfo
    {
        internal ExtractedImageInfo(IPdfImage image)
        {
            // PNG where PdfPig can decode the samples; else the stream as stored (a JPEG for DCTDecode).
            byte[] encoded;
            if (!image.TryGetPng(out encoded))
                encoded = image.RawMemory.ToArray();
            Bitmap = new Bitmap(new MemoryStream(encoded));

            // The bounds are the unit square under the placing matrix, so its corners give the matrix back.
            var bounds = image.Bounds;
            Transformation = new Matrix(
                (float)(bounds.BottomRight.X - bounds.BottomLeft.X), (float)(bounds.BottomRight.Y - bounds.BottomLeft.Y),
                (float)(bounds.TopLeft.X - bounds.BottomLeft.X), (float)(bounds.TopLeft.Y - bounds.BottomLeft.Y),
                (float)bounds.BottomLeft.X, (float)bounds.BottomLeft.Y);
        }

        public Bitmap Bitmap { get; private set; }

        /// <summary>Maps the image's unit square onto the page, in PDF points.</summary>
        public Matrix Transformation { get; private set; }
    }
}
