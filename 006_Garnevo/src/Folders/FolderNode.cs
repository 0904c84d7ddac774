namespace Folders
{
    /// <summary>
    /// A node of the publication's folder tree; catalogs, accounts, platform sets and routes are
    /// kinds of it.
    /// </summary>
    internal class FolderNode
    {
    }
}
