/*
 * Folder node pairing a session with a file catalog exposed as its publication.
 */
using Catalog.Streams;

namespace Publishing4
{
    internal class Publisher3 : Folders.FolderNode
    {
        public Sessions6.SessionInfo Session { get; private set; }
        public Catalog3.FileCatalog Publication { get; private set; }
    }
}
