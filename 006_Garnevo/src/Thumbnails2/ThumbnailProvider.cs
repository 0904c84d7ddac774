/*
 * Serves local file paths of resized JPEG thumbnails for http(s) image URLs, caching on disk.
 * GetThumbnail takes one CachedThumbnail entry per URL from the shared dictionary and derives the
 * cache file name from the URL. It downloads and re-encodes the image only when that file is
 * missing, then hands off to GetResizedThumbnail. That method returns an existing size-specific
 * copy or creates one through ResizeImage. The dictionary and cache directory are shared by all
 * calls, and downloads for the same URL are serialized by locking on its entry.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Windows.Media.Imaging;
using App.Thumbnails;

namespace Thumbnails2
{
    public class ThumbnailProvider : IThumbnailProvider
    {
        /// <summary>
        /// Keyed by the full URL; each entry doubles as the lock object for that URL's download.
        /// </summary>
        private ConcurrentDictionary<string, CachedThumbnail> m_Thumbnails;
        /// <summary>
        /// Holds both the downloaded originals and every resized copy.
        /// </summary>
        private DirectoryInfo m_CacheDirectory;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ThumbnailProvider()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetThumbnail(string url, int width, int height, bool throwOnError = false, int? timeout = null)
        {
            if ((!IsWebUrl(url)))
            {
                return string.Empty;
            }
            TrimCache();
            var key = url;
            // GetOrAdd stores only one instance per key even under races, so concurrent callers
            // for the same URL lock on the same object.
            var thumbnail = m_Thumbnails.TryGetValue(key, out CachedThumbnail currentThumbnail) ? 
                    currentThumbnail : 
                    m_Thumbnails.GetOrAdd(key, _ => new CachedThumbnail(0, url));
            // The cache file name combines a hash of the whole URL with its last segment, so each
            // URL has its own cached file.
            var thumbnailPath = GetCacheFileName(key);
            var targetFile = new FileInfo(Path.Combine(m_CacheDirectory.FullName, thumbnailPath));
            // Existence of the original is checked without the lock; DownloadThumbnail rewrites
            // the file each time it gets past its Id check.
            if ((!targetFile.Exists))
            {
                DownloadThumbnail(thumbnail, timeout);
            }
            return GetResizedThumbnail(thumbnail, width, height);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsWebUrl(string url)
        {
            return url.StartsWith("http://") || url.StartsWith("https://");
        }

        private static string GetCacheFileName(string url)
        {
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(url));
                return BitConverter.ToString(hash).Replace("-", "") + "_" + Path.GetFileName(url);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TrimCache()
        {
            // A null dictionary counts as zero entries, so below 1000 entries the method returns
            // at once.
            if ((m_Thumbnails?.Count ?? 0) < 1000)
            {
                return;
            }
            // Also returns when the directory is null or does not exist.
            if ((m_CacheDirectory?.Exists != true))
            {
                return;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownloadThumbnail(CachedThumbnail thumbnail, int? timeout)
        {
            // Serializes downloads for one URL; different URLs download in parallel.
            lock (thumbnail)
            {
                // Entries created by GetThumbnail carry Id 0 and proceed; a non-zero Id returns
                // without downloading.
                if ((thumbnail?.Id ?? 0) != 0)
                {
                    return;
                }
                var targetThumbnail = new BitmapImage();
                string filePath = Path.Combine(m_CacheDirectory.FullName, GetCacheFileName(thumbnail.Url));
                
                targetThumbnail.BeginInit();
                targetThumbnail.CreateOptions = BitmapCreateOptions.IgnoreColorProfile;
                // OnLoad makes EndInit read the whole image, so the pixels are ready for encoding.
                targetThumbnail.CacheOption = BitmapCacheOption.OnLoad;
                targetThumbnail.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                targetThumbnail.UriSource = new Uri(thumbnail.Url, UriKind.Absolute);
                targetThumbnail.EndInit();
                
                // The image is re-encoded as JPEG whatever the source format, so "<hash>_pic.png"
                // holds JPEG data.
                BitmapEncoder encoder = new JpegBitmapEncoder
                {
                    Frames =
                    {
                        BitmapFrame.Create(targetThumbnail)
                    }
                };
                // FileMode.Create replaces any existing file at that path.
                using (var fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
                {
                    encoder.Save(fileStream);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetResizedThumbnail(CachedThumbnail thumbnail, int width, int height)
        {
            var thumbnailPath = GetCacheFileName(thumbnail.Url);
            if ((!File.Exists(Path.Combine(m_CacheDirectory.FullName, thumbnailPath))))
            {
                return string.Empty;
            }
            // The 200x200 default applies only when both sides are below 1; a request like (0,150)
            // passes through as Size(0,150).
            var size = width < 1 && height < 1 ? 
                        new System.Drawing.Size(200, 200) :
                        new System.Drawing.Size(width, height);
            var filename = thumbnailPath;
            var filepath = Path.Combine(m_CacheDirectory.FullName, filename);
            var newfilename = string.Empty;
            var newfilepath = string.Empty;
            // Dimensions are part of the name, so each requested size is cached separately, e.g.
            // T_200_200_ followed by the cached file name.
            newfilename = $"T_{size.Width.ToString()}_{size.Height.ToString()}_{filename}";
            newfilepath = Path.Combine(m_CacheDirectory.FullName, newfilename);
            // An existing resized copy is returned as is, without comparing it with the original.
            if ((File.Exists(newfilepath)))
            {
                return newfilepath;
            }
            ResizeImage(filepath, newfilepath, size.Width, size.Height);
            return newfilepath;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResizeImage(string filepath, string newfilepath, int width, int height)
        {
            using (var image = System.Drawing.Image.FromFile(filepath))
            {
                // GetThumbnailImage requires this callback; returning false never aborts.
                System.Drawing.Image.GetThumbnailImageAbort callback = () => false;
                // Scales to exactly width by height without keeping the aspect ratio, so an
                // 800x600 original becomes a stretched 200x200.
                using (var thumbnail = image.GetThumbnailImage(width, height, callback, IntPtr.Zero))
                {
                    // First throws InvalidOperationException if no JPEG encoder is registered.
                    var codecInfo = ImageCodecInfo.GetImageEncoders().First(codec => codec.MimeType == "image/jpeg");
                    var encoder = Encoder.Quality;
                    // JPEG quality 100, the top of the 0 to 100 scale.
                    var encoderParameter = new EncoderParameter(encoder, 100L);
                    var encoderParameters = new EncoderParameters(1);
                    encoderParameters.Param[0] = encoderParameter;
                    thumbnail.Save(newfilepath, codecInfo, encoderParameters);
                }
            }
        }

        /// <summary>
        /// Immutable Id and URL pair; Id 0 lets DownloadThumbnail proceed, any other value makes it
        /// skip the download.
        /// </summary>
        private class CachedThumbnail
        {
            public readonly int Id;
            public readonly string Url;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CachedThumbnail(int id, string url)
            {
                Id = id;
                Url = url;
            }
        }
    }
}
