/*
 * Folder node exposing a platform set of files, assignable only inside the class.
 */
namespace Catalog3
{
    internal class FileCatalog : Folders.FolderNode
    {
        public Platforms.PlatformSet Files { get; private set; }
    }
}
