/*
 * Holds property names and format mappings that tune how DOM properties are serialized, all read
 * through attribute-marked XML serialization. Each member is get-only with a private setter, and
 * nothing in this class assigns any of them, so their values come from the serializer that reads
 * the marked nodes. Each name string is a child tree node whose value is the node content. The
 * format mappings are a list of child nodes, each pairing an image format with a name string.
 */
using System.Collections.Generic;
using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
using Garnevo.Utilities.XmlSerialization;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using Newtonsoft.Json.Linq;

namespace Garnevo.Publisher2.Data.Converters
{
    [SerializeTreeNode(TreeNodeName = "DOMPropSerializerTuning")]
    public class DOMPropSerializerTuning
    {
        [SerializeNodeField(NodeFieldName = "FormatPropertyName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string FormatPropertyName { get; private set; }
        [SerializeNodeField(NodeFieldName = "ThumbFormatPropertyName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ThumbFormatPropertyName { get; private set; }
        [SerializeNodeField(NodeFieldName = "ZoomFormatPropertyName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ZoomFormatPropertyName { get; private set; }

        [SerializeNodeField(NodeFieldName = "SubstrateFormatPropertyName", AsTreeNode = true,
            ValueAsNodeContent = true)]
        public string SubstrateFormatPropertyName { get; private set; }

        [SerializeNodeField(NodeFieldName = "SubstrateZoomFormatPropertyName", AsTreeNode = true,
            ValueAsNodeContent = true)]
        public string SubstrateZoomFormatPropertyName { get; private set; }

        /// <summary>
        /// The property is typed only as IEnumerable, so the attribute names
        /// List&lt;PageFormatMapping&gt; as the concrete list type. Each item is a
        /// PageFormatMapping child node.
        /// </summary>
        [SerializeChildTreeNodeList(ActualListType = typeof (List<PageFormatMapping>))]
        public IEnumerable<PageFormatMapping> PageFormatMappings { get; private set; }

        /// <summary>
        /// The items are plain strings, not tree nodes. VitalPagePropName is passed as the
        /// attribute's name argument for them, and List&lt;string&gt; is the concrete list type.
        /// </summary>
        [SerializeNonTreeNodeList("VitalPagePropName", ActualListType = typeof (List<string>))]
        public IEnumerable<string> VitalPagePropNames { get; private set; }

        [SerializeNodeField(NodeFieldName = "SoundEnabledPropertyName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string SoundEnabledPropertyName { get; private set; }

        [SerializeNodeField(NodeFieldName = "SoundVolumePropertyName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string SoundVolumePropertyName { get; private set; }
    }

    [SerializeTreeNode(TreeNodeName = "PageFormatMapping")]
    public class PageFormatMapping
    {
        /// <summary>
        /// Unlike the names in DOMPropSerializerTuning, these two fields set neither AsTreeNode nor
        /// ValueAsNodeContent, so they use the attribute's defaults.
        /// </summary>
        [SerializeNodeField(NodeFieldName = "PageFormat")]
        public PageImageFormat PageFormat { get; private set; }

        [SerializeNodeField(NodeFieldName = "SwfFormatName")]
        public string SwfFormatName { get; private set; }
    }
}
