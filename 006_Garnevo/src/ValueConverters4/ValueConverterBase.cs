using Garnevo.Utilities.XmlSerialization;

namespace ValueConverters4
{
    /// <summary>
    /// Base of the converters a SWF property's value passes through on its way to and from the
    /// stored form ("Converter" tree nodes; the Type field names the concrete converter).
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "Converter", TypeFieldName = "Type",
        NodeDescriptorType = typeof(TypeNameResolution2.TypeNameResolver))]
    internal abstract class ValueConverterBase
    {
        /// <summary>
        /// True when the converted value is to be written as JSON.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ForceJson")]
        public bool ForceJson { get; protected set; }

        public abstract object Convert(object value);

        public abstract object ConvertBack(object value);
    }
}
