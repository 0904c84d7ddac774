using System.Linq;
using System.Windows.Media.Imaging;
using Ionic.Zip;

namespace ExplorerIntegration.DataModel.Book
{
    /// <summary>
    /// The page images of the preview package that the metadata store names: the files under its
    /// "extracted-files" folder.
    /// </summary>
    public partial class BookPreview
    {
        const string ExtractedFilesFolder = "extracted-files\\";

        string[] ExtractPagesInfo()
        {
            using (var zipFile = new ZipFile(_storeFileInfo.GetPreviewPath()))
                return zipFile.Entries
                    .Where(e => e.FileName.Contains(ExtractedFilesFolder))
                    .Select(e => e.FileName.Substring(e.FileName.LastIndexOf(ExtractedFilesFolder) + ExtractedFilesFolder.Length))
                    .ToArray();
        }

        BitmapSource LoadPageImage()
        {
            if (_pages.Length == 0)
                return null;
            var image = new BitmapImage();
            image.BeginInit();
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.StreamSource = GetStream(_storeFileInfo.GetPreviewPath());
            image.EndInit();
            return image;
        }
    }
}
