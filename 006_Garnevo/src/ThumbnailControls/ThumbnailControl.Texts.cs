namespace ThumbnailControls
{
    partial class ThumbnailControl
    {
        /// <summary>
        /// The description of the thumbnail files in the file dialog's filter.
        /// </summary>
        private static string GetThumbnailDefaultText()
        {
            return "Images";
        }
    }
}
