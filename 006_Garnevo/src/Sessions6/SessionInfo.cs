/*
 * Folder node wrapping one account as its record.
 */
using Catalog.Streams;

namespace Sessions6
{
    internal class SessionInfo : Folders.FolderNode
    {
        public Accounts5.Account Record { get; private set; }
    }
}
