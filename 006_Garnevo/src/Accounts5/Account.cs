/*
 * Folder node holding a thumbnail entry, metadata and a display label, each assignable only inside
 * the class.
 */
using Catalog.Streams;

namespace Accounts5
{
    internal class Account : Folders.FolderNode
    {
        public Entries.EntryInfo Thumbnail { get; private set; }
        public Descriptors.Metadata2 Details { get; private set; }
        public string Label { get; private set; }
    }
}
