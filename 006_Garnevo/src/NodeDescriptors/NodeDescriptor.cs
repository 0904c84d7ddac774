using Naming;

namespace NodeDescriptors
{
    /// <summary>
    /// Writes and reads the "Type" field of a stored notice (NoticeBase): the notice class by its
    /// name.
    /// </summary>
    internal class NodeDescriptor : TypeNameRegistry
    {
    }
}
