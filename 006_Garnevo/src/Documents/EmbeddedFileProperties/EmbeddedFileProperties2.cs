/*
 * An embedded file that keeps a list of property names next to its inherited Content, under the
 * same "EmbeddedFile" node name. The names are written as "FilePropertyName" list entries, and
 * because the setter is private, AddProperty and RemoveProperty are the public way to change them.
 */
using Documents.EmbeddedFiles;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Documents.EmbeddedFileProperties;

[SerializeTreeNode(TreeNodeName = "EmbeddedFile")]
internal class EmbeddedFileProperties2 : EmbeddedFileBase
{
    /// <summary>
    /// The declared type is an interface, so the attribute names List&lt;string&gt; as the concrete
    /// list type.
    /// </summary>
    [SerializeNonTreeNodeList("FilePropertyName", ActualListType = typeof(List<string>))]
    public IEnumerable<string> PropertyNames {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
        [MethodImpl(MethodImplOptions.NoInlining)]
        private set;
    }

    private List<string> PropertyList {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [System.ObsoleteAttribute("Only for serialization", true)]
    public EmbeddedFileProperties2()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public EmbeddedFileProperties2(string content, string fileName)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddProperty(string propertyName)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void RemoveProperty(string propertyName)
    {
    }
}
