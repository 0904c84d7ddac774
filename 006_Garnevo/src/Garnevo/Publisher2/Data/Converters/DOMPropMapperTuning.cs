using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Garnevo.Publisher2.Data.Converters
{
  //
  // Summary:
  //     Provides raw data to tune the DOMPropMapper class used by the DOM serialization mechanism.
  [SerializeTreeNode(TreeNodeName = "DOMPropMapperTuning")]
  public class DOMPropMapperTuning
  {
    /// <summary>
    /// Each of the three groups below is read from its own child node, named by that type's own
    /// tree-node name.
    /// </summary>
    [SerializeChildTreeNode]
    public ContentItemNamesInfo ContentItemInfo { get; private set; }

    [SerializeChildTreeNode]
    public PageLinkNamesInfo LinkInfo { get; private set; }

    [SerializeChildTreeNode]
    public PageImagesNamesInfo ImageInfo { get; private set; }
  }

  /// <summary>
  /// Names of the position, size, stacking and rotation properties of a content item; OrdinateName
  /// and AbscissaName are read as child nodes but, unlike the serializer tuning fields, without
  /// ValueAsNodeContent.
  /// </summary>
  [SerializeTreeNode(TreeNodeName = "ContentItemNamesInfo")]
  public class ContentItemNamesInfo
  {
    //
    // Summary:
    //     The ordinate name.
    [SerializeNodeField(NodeFieldName = "OrdinateName", AsTreeNode = true)]
    public string OrdinateName { get; private set; }

    //
    // Summary:
    //     The abscissa name.
    [SerializeNodeField(NodeFieldName = "AbscissaName", AsTreeNode = true)]
    public string AbscissaName { get; private set; }

    //
    // Summary:
    //     The width name.
    [SerializeNodeField(NodeFieldName = "WidthName", AsTreeNode = true)]
    public string WidthName { get; private set; }

    //
    // Summary:
    //     The height name.
    [SerializeNodeField(NodeFieldName = "HeightName", AsTreeNode = true)]
    public string HeightName { get; private set; }

    //
    // Summary:
    //     The z index name.
    [SerializeNodeField(NodeFieldName = "ZIndexName", AsTreeNode = true)]
    public string ZIndexName { get; private set; }

    //
    // Summary:
    //     The angle name.
    [SerializeNodeField(NodeFieldName = "AngleName", AsTreeNode = true)]
    public string AngleName { get; private set; }
  }

  /// <summary>
  /// Names used for page links: the array that holds the link URLs and the property that identifies
  /// the target page.
  /// </summary>
  [SerializeTreeNode(TreeNodeName = "PageLinkNamesInfo")]
  public class PageLinkNamesInfo
  {
    //
    // Summary:
    //     Gets the name of the urls array.
    //
    // Value:
    //     The name of the urls array.
    [SerializeNodeField(NodeFieldName = "UrlsArrayName", AsTreeNode = true)]
    public string UrlsArrayName { get; private set; }

    //
    // Summary:
    //     Gets the name of the page identifier.
    //
    // Value:
    //     The name of the page identifier.
    [SerializeNodeField(NodeFieldName = "PageIdName", AsTreeNode = true)]
    public string PageIdName { get; private set; }
  }
}
