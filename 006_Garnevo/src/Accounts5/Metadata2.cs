namespace Descriptors
{
    /// <summary>
    /// The descriptive metadata of a folder-tree node, such as an account's details or a content
    /// node's metadata (Accounts5.Account, Documents2.ContentNode).
    /// </summary>
    internal class Metadata2
    {
    }
}
