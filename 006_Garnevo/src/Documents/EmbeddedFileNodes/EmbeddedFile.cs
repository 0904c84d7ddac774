/*
 * An embedded file that adds a file name to the Content it inherits. The name is serialized as a
 * child "FileName" node holding the value as its content, and only the class itself can set it.
 */
using Documents.EmbeddedFiles;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using System;
using System.Runtime.CompilerServices;

namespace Documents.EmbeddedFileNodes;

[SerializeTreeNode(TreeNodeName = "EmbeddedFile")]
internal class EmbeddedFile : EmbeddedFileBase
{
    [SerializeNodeField(NodeFieldName = "FileName", AsTreeNode = true, ValueAsNodeContent = true)]
    public string FileName {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Obsolete("Only for serialization", true)]
    public EmbeddedFile()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public EmbeddedFile(string content, string fileName)
    {
    }
}
