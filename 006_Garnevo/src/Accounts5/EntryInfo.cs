namespace Entries
{
    /// <summary>
    /// A stored file entry of the folder tree, such as an account's thumbnail or a content node's
    /// image (Accounts5.Account, Documents2.ContentNode).
    /// </summary>
    internal class EntryInfo
    {
    }
}
