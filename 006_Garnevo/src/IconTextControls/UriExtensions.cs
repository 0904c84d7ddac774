namespace IconTextControls
{
    using System;
    using System.Windows.Media.Imaging;

    internal static class UriExtensions
    {
        /// <summary>
        /// The image the address points to, loaded at once so its pixel size can be read.
        /// </summary>
        public static BitmapImage AsBitmapImage(this Uri uri)
        {
            return new BitmapImage(uri);
        }
    }
}
