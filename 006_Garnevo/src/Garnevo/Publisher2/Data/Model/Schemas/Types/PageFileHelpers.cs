using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Garnevo.Publisher2.Data.Model.DataPropertyTypes;

namespace Garnevo.Publisher2.Data.Model.Schemas.Types
{
    /// <summary>
    /// Paths of a project written relative to one of its folders.
    /// </summary>
    internal static class EmptyStringChecker
    {
        /// <summary>
        /// The path relative to the folder, with forward slashes; the path itself when it is not
        /// under the folder's drive, and an empty text for no path.
        /// </summary>
        public static string MakeRelative(string path, string baseDirectory)
        {
            if (string.IsNullOrEmpty(path))
                return string.Empty;
            if (string.IsNullOrEmpty(baseDirectory))
                return path;

            string folder = Path.GetFullPath(baseDirectory);
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                folder += Path.DirectorySeparatorChar;
            Uri relative = new Uri(folder).MakeRelativeUri(new Uri(Path.GetFullPath(path)));
            return relative.IsAbsoluteUri ? path : Uri.UnescapeDataString(relative.ToString());
        }

        // Writes a message of the Flash media box to the log at the given level.
        public static void Log(string message, ___codefort.LogLevel level)
        {
            log4net.ILog log = log4net.LogManager.GetLogger(typeof(EmptyStringChecker));
            if (level == ___codefort.LogLevel.Error)
                log.Error(message);
            else if (level == ___codefort.LogLevel.Warning)
                log.Warn(message);
            else
                log.Info(message);
        }
    }

    internal static class UriHelper
    {
        public static bool IsLocalFile(Uri uri)
        {
            return uri != null && uri.IsAbsoluteUri && uri.IsFile;
        }
    }

    internal static class ArrayUtil
    {
        public static bool IsEmpty<T>(IEnumerable<T> items)
        {
            return items == null || !items.Any();
        }

        /// <summary>
        /// A copy that stays as it is while the source changes.
        /// </summary>
        public static T[] Copy<T>(IEnumerable<T> items)
        {
            return items.ToArray();
        }
    }

    /// <summary>
    /// Copies an image a property points to into a project folder and points the property at the
    /// copy.
    /// </summary>
    internal class ImageImporter
    {
        private string directory;
        private string prefix;

        public void SetDestination(string directory, string prefix)
        {
            this.directory = directory;
            this.prefix = prefix ?? string.Empty;
        }

        public void Import(ImageFileDataProperty property)
        {
            Uri source = property.Value;
            if (!UriHelper.IsLocalFile(source) || !File.Exists(source.LocalPath))
                return;

            string target = Path.Combine(directory, prefix + Path.GetFileName(source.LocalPath));
            if (string.Equals(Path.GetFullPath(source.LocalPath), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
                return;

            Directory.CreateDirectory(directory);
            File.Copy(source.LocalPath, target, true);
            property.AssignValue(new Uri(target));
        }
    }

    /// <summary>
    /// Opens documents (PDF) to render their pages; the program's container provides it.
    /// </summary>
    internal interface IDocumentReader
    {
        bool TryOpen(string path, string password);

        IDocumentPage OpenDocument();
    }

    /// <summary>
    /// An open document whose pages can be rendered.
    /// </summary>
    internal interface IDocumentPage : IDisposable
    {
        Bitmap RenderPage(int pageIndex, Size size, bool keepAspectRatio);
    }

    /// <summary>
    /// Names of the page properties that belong to each page alone and are never shared through
    /// the book's metadata page.
    /// </summary>
    internal static class PropertyNames
    {
        public static class BookPage
        {
            /// <summary>The page's title and notes, which each page reads from its own content.</summary>
            public static readonly IEnumerable<string> PageOnlyNames = new[]
            {
                ___codefort.StringDecoder.Decode("lZMV^SVEZ[sVQTL"),
                ___codefort.StringDecoder.Decode("lZMV^SVEZ[iV[ZPL")
            };
        }
    }
}
