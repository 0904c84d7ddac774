/*
 * Adds no members to FolderNode, so all its behaviour comes from the base class.
 */
using Folders;
internal class ResourceHelper : FolderNode
{
}
