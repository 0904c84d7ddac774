using Garnevo.Utilities.XmlSerialization;
using SwfBinding;
using SwfClassProperties;

namespace FilterProperties
{
    /// <summary>
    /// Shares the "SwfProperty" node name with SwfProperty but also carries an Index field.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "SwfProperty")]
    internal class FilterProperty : ClassPropertyBase
    {
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "IsStyle")]
        public bool IsStyle { get; private set; }

        /// <summary>
        /// Index has a private setter, so only this class or the serializer can set it.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "Index")]
        public int Index { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "FilterState")]
        public string FilterState { get; protected set; }

        protected override bool Matches2(PropertyBinding binding)
        {
            return true;
        }
    }
}
