/*
 * Common base of the embedded-file types, holding the Content string that subclasses may set and
 * that is serialized as a child "Content" node. EmbeddedFile and EmbeddedFileProperties2 share its
 * "EmbeddedFile" node name, so this node also declares a "Type" field with a TypeNameResolver
 * descriptor.
 */
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using System.Runtime.CompilerServices;
using Serialization3 = Descriptors2;

namespace Documents.EmbeddedFiles;

[SerializeTreeNode(TreeNodeName = "EmbeddedFile", TypeFieldName = "Type", NodeDescriptorType = typeof(Serialization3.TypeNameResolver))]
internal abstract class EmbeddedFileBase
{
    [SerializeNodeField(NodeFieldName = "Content", AsTreeNode = true, ValueAsNodeContent = true)]
    public string Content {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected set;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected EmbeddedFileBase()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected EmbeddedFileBase(string content)
    {
    }
}
