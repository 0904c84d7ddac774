using FileHandles;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace FileSources
{
    /// <summary>
    /// Give access to a file to provides safe file access to client.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class FileSource : IFileHandle, IDisposable
    {
        /// <summary>
        /// Uri of current file resource.
        /// </summary>
        public Uri File { get; private set; }

        /// <summary>
        /// Initialize a restricted resource.
        /// </summary>
        /// <param name="inputFile">File to encapsulate access in restriction</param>
        public FileSource(Uri inputFile)
        {
            // The Uri is stored as given, with no null check or existence check on the file.
            File = inputFile;
        }

        /// <summary>
        /// Dispose all resources used by current instance.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
