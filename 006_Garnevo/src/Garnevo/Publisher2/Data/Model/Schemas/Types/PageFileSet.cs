using System.Drawing;
using System.IO;
using Garnevo.Publisher2.Data.PdfImport.ImageFormat;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// The files a page is made from, as an import produced them.
    /// </summary>
    internal class PageFileSource
    {
        public string SourcePath { get; set; }
        public string NormalPath { get; set; }
        public string ThumbnailPath { get; set; }
        public string LargePath { get; set; }
        public string VectorPath { get; set; }
        public string TextPath { get; set; }
        public string LinksPath { get; set; }
        public PageImageFormat ImageFormat { get; set; }
        public PageImageFormat ThumbnailFormat { get; set; }
    }

    /// <summary>
    /// The files given with a page that is added to a book.
    /// </summary>
    internal class PageImportOptions : PageFileSource
    {
    }

    /// <summary>
    /// One file of a page: where it is and, for images, its format and dimensions.
    /// </summary>
    internal class PageFile
    {
        public string Path { get; set; }

        public PageImageFormat ImageFormat { get; set; }

        public bool Exists
        {
            get { return !string.IsNullOrEmpty(Path) && File.Exists(Path); }
        }

        public long FileSize
        {
            get { return Exists ? new FileInfo(Path).Length : 0; }
        }

        /// <summary>The pixel dimensions of the image file.</summary>
        public Size Image
        {
            get
            {
                using (Image image = System.Drawing.Image.FromFile(Path))
                    return image.Size;
            }
        }
    }

    /// <summary>
    /// The files of a page: its source, its images (normal, thumbnail, large, vector) and its text
    /// and links.
    /// </summary>
    internal class PageFileSet
    {
        public PageFileSet()
        {
            SourceFile = new PageFile();
            Normal = new PageFile();
            Thumbnail = new PageFile();
            Large = new PageFile();
            Vector = new PageFile();
            Text = new PageFile();
            Links = new PageFile();
        }

        public PageFile SourceFile { get; private set; }
        public PageFile Normal { get; private set; }
        public PageFile Thumbnail { get; private set; }
        public PageFile Large { get; private set; }
        public PageFile Vector { get; private set; }
        public PageFile Text { get; private set; }
        public PageFile Links { get; private set; }

        public bool HasThumbnail
        {
            get { return Thumbnail.Exists; }
        }

        public bool HasLarge
        {
            get { return Large.Exists; }
        }

        public void Load(PageFileSource files)
        {
            SourceFile.Path = files.SourcePath;
            Normal.Path = files.NormalPath;
            Normal.ImageFormat = files.ImageFormat;
            Large.Path = files.LargePath;
            Large.ImageFormat = files.ImageFormat;
            Thumbnail.Path = files.ThumbnailPath;
            Thumbnail.ImageFormat = files.ThumbnailFormat;
            Vector.Path = files.VectorPath;
            Text.Path = files.TextPath;
            Links.Path = files.LinksPath;
        }

        /// <summary>
        /// Deletes the files the page owns (its source is not its own).
        /// </summary>
        public void DeleteFiles()
        {
            foreach (PageFile file in new[] { Normal, Thumbnail, Large, Vector, Text, Links })
            {
                if (file.Exists)
                    File.Delete(file.Path);
            }
        }
    }
}
