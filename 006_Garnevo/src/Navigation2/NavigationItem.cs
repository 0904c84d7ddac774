/*
 * Folder node that points at a content node as its navigation target.
 */
using Catalog.Streams;

namespace Navigation2
{
    internal class NavigationItem : Folders.FolderNode
    {
        public Documents2.ContentNode Target { get; private set; }
    }

}
