using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace MetaTags
{
    /// <summary>
    /// A tag stored with a property (its meta tags, the value items of a properties view entry).
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "MetaTag")]
    internal class MetaTag
    {
    }
}
