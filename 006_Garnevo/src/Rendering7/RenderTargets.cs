/*
 * Folder node holding the render sections (header, footer and HTML folders, per-platform common,
 * Flash and mobile folders) plus a title string, all read-only to outside code.
 */
using Catalog.Streams;

namespace Rendering7
{
    internal class RenderTargets : Folders.FolderNode
    {
        public Folders.FolderNode Header { get; private set; }


        public Folders.FolderNode Common { get; private set; }
        public Folders.FolderNode Flash { get; private set; }
        public Folders.FolderNode Mobile { get; private set; }
        public Folders.FolderNode Footer { get; private set; }
        public Folders.FolderNode Html { get; private set; }

        public string Title { get; private set; }

    }
}
