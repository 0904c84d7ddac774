/*
 * Describes an object that the reflection-based XML serializer maps to a tree node named
 * PageImagesNamesInfo, carrying one array name.
 */
namespace Garnevo.Publisher2.Data.Converters
{
    using Garnevo.Utilities.XmlSerialization;

    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "PageImagesNamesInfo")]
    public class PageImagesNamesInfo
    {
        private string latestUrlsArrayName;

        /// <summary>
        /// AsTreeNode maps this value to its own child node named UrlsArrayName; because the setter
        /// is private, only this class or reflection can assign it.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "UrlsArrayName", AsTreeNode = true)]
        public string UrlsArrayName { get; private set; }
    }
}
