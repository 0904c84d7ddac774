/*
 * Folder node with an image entry, metadata and a caption, assignable only inside the class.
 */
using Catalog.Streams;

namespace Documents2
{
    internal class ContentNode : Folders.FolderNode
    {
        public Entries.EntryInfo Image { get; private set; }
        public Descriptors.Metadata2 Metadata { get; private set; }
        public string Caption { get; private set; }
    }
}
