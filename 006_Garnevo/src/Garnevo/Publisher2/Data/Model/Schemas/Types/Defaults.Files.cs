using System;
using System.IO;

namespace ___codefort
{
    /// <summary>
    /// File operations on a book's and its pages' files.
    /// </summary>
    internal static partial class Defaults
    {
        /// <summary>
        /// The extension of the path in lower case, with its dot.
        /// </summary>
        public static string GetExtension(string path)
        {
            return (Path.GetExtension(path) ?? string.Empty).ToLowerInvariant();
        }

        public static bool ExceedsSizeKb(FileInfo file, long maxSizeKb)
        {
            return file.Exists && file.Length > maxSizeKb * 1024;
        }

        public static bool DeleteFile(string path, bool throwOnError)
        {
            return Run(() => File.Delete(path), throwOnError);
        }

        public static bool DeleteDirectory(string path, bool recursive, bool throwOnError)
        {
            return Run(() => Directory.Delete(path, recursive), throwOnError);
        }

        /// <summary>
        /// Moves the file, replacing one already at the new path.
        /// </summary>
        public static bool MoveFile(string oldPath, string newPath, bool throwOnError)
        {
            return Run(() =>
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(newPath)));
                if (File.Exists(newPath))
                    File.Delete(newPath);
                File.Move(oldPath, newPath);
            }, throwOnError);
        }

        public static bool MoveDirectory(string oldPath, string newPath, bool throwOnError)
        {
            return Run(() => Directory.Move(oldPath, newPath), throwOnError);
        }

        private static bool Run(Action action, bool throwOnError)
        {
            try
            {
                action();
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                if (throwOnError)
                    throw;
                return false;
            }
        }
    }
}
