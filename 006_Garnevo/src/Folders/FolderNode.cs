namespace Folders
{
    /// <summary>
    /// A node of the publication's folder tree; catalogs, accounts, platform sets and routes are
    /// kinds of it.
    /// </summary>
    internal class FolderNode
    {
        // Added for DomainSettings, which overrides it: clears what a node derives from its
        // settings.
        protected virtual void OnReset()
        {
        }
    }
}
