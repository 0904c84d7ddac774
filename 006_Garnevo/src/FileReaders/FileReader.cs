using FileContents;
using FileSystemAbstractions;
using FileHandles;
using FileSources;
using JetBrains.Annotations;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;

namespace FileReaders
{
    /// <summary>
    /// Give access to a file to provides safe file access to client.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class FileReader : IFileContent, IDisposable
    {
        /// <summary>
        /// Source that holds the current file resource.
        /// </summary>
        private FileSource _fileSource;

        /// <summary>
        /// Uri of current file resource.
        /// </summary>
        public Uri GetLocation()
        {
            // Reads through the source created in the constructor, so the location is fixed for
            // the reader's lifetime.
            return _fileSource.File;
        }

        /// <summary>
        /// Size of the current file resource.
        /// </summary>
        public long? FileSize { get; private set; }

        /// <summary>
        /// File stream manager that provides access to the current file resource.
        /// </summary>
        private readonly IFileSystemRoots _fileStreamManager;

        /// <summary>
        /// Initialize a restricted resource.
        /// </summary>
        /// <param name="inputFile">File to encapsulate access in restriction</param>
        public FileReader([NotNull] Uri inputFile, [NotNull] IFileSystemRoots fsManager)
        {
            // Each reader owns its own FileSource, and Get hands out that same instance.
            _fileSource = new FileSource(inputFile);

            _fileStreamManager = fsManager;
        }

        /// <summary>
        /// Give access to the current file resource.
        /// </summary>
        /// <returns>A restricted access to file</returns>
        public IFileHandle Get()
        {
            return _fileSource;
        }

        public void SetLocation([NotNull] Uri source)
        {
            // Content is copied from the argument into the current location; the stored location
            // itself never changes.
            _fileStreamManager.Copy(source, GetLocation());

            // The size is measured only after the copy, so FileSize stays null until the first
            // successful SetLocation. A failing copy leaves the previous size.
            SetFileSize(GetLocation());
        }

        public void Dispose()
        {
        }

        private void SetFileSize(Uri file)
        {
            var length = _fileStreamManager.SizeOf(file);
            FileSize = length;
        }
    }
}
