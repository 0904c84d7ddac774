using Naming;

namespace jZ0ZRLVkDlPGTVSIx0i
{
    /// <summary>
    /// Writes and reads the "Type" field of a stored notice (NoticeBase): the notice class by its
    /// name.
    /// </summary>
    internal class NodeDescriptor : TypeNameRegistry
    {
    }
}
