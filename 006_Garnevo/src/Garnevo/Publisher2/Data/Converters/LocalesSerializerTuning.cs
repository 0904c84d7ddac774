/*
 * Holds four property-name strings for locale serialization, one for the locale property and three
 * for component, element and element-value properties. Each is read as a child tree node whose
 * value is its node content, and the private setters leave assignment to the serializer.
 */
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Garnevo.Publisher2.Data.Converters
{
    [SerializeTreeNode(TreeNodeName = "LocalesSerializerTuning")]
    public class LocalesSerializerTuning
    {
        [SerializeNodeField(NodeFieldName = "SwfLocalePropertyName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string SwfLocalePropertyName { get; private set; }

        [SerializeNodeField(NodeFieldName = "ComponentNameProp", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ComponentNameProp { get; private set; }

        [SerializeNodeField(NodeFieldName = "ElementNameProp", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ElementNameProp { get; private set; }

        [SerializeNodeField(NodeFieldName = "ElementValueProp", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ElementValueProp { get; private set; }
    }
}
