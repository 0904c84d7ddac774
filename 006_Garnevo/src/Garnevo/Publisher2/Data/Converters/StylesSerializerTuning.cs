/*
 * Holds one string, RootObjectTypeName, read as a child tree node whose value is the node content;
 * nothing in the class assigns it.
 */
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Garnevo.Publisher2.Data.Converters
{
    [SerializeTreeNode(TreeNodeName = "StylesSerializerTuning")]
    public class StylesSerializerTuning
    {
        [SerializeNodeField(NodeFieldName = "RootObjectTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string RootObjectTypeName { get; private set; }
    }
}
