/*
 * Base for named media files: subclasses supply the size, content hash, stream opening and
 * stream-writing behaviour, while the name is set once at construction.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Catalog.Streams
{
    internal abstract class MediaFile
    {
        public abstract long FileSize { get; }
        public string FileName { get; private set; }
        public abstract int ContentHash { get; }

        public abstract Stream OpenStream();
        public abstract void WriteTo(Stream source);

        /// <summary>
        /// Protected, so only subclasses can call it, and the name cannot change afterwards.
        /// </summary>
        protected
            MediaFile(String fileName)
        {
            FileName = fileName;
        }
    }
}
