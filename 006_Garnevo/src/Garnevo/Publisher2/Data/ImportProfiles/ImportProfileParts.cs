using System;
using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;
using Naming;

namespace Garnevo.Publisher2.Data.ImportProfiles
{
    /// <summary>
    /// What an import profile makes publications from.
    /// </summary>
    internal enum ProfileKind
    {
        Unknown,
        Pdf,
        Images
    }

    /// <summary>
    /// The "Type" field of a stored profile names its class by full name.
    /// </summary>
    internal class ImportProfileDescriptor : TypeNameRegistry
    {
    }

    /// <summary>
    /// How the page background (the substrate) is rasterized on import.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "Substrate")]
    internal class SubstrateSettings
    {
        public SubstrateSettings()
        {
            Size = new PixelSize();
        }

        [SerializeNodeField(NodeFieldName = "Quality")]
        public int SubstrateQuality { get; set; }

        [SerializeNodeField(NodeFieldName = "Resolution")]
        public int Resolution { get; set; }

        [SerializeNodeField(NodeFieldName = "Compression")]
        public int Compression { get; set; }

        [SerializeNodeField(NodeFieldName = "Format")]
        public string Format { get; set; }

        [SerializeNodeField(NodeFieldName = "Blur")]
        public int Blur { get; set; }

        [SerializeChildTreeNode]
        public PixelSize Size { get; set; }
    }

    /// <summary>
    /// A size in pixels, as the profiles store it.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "Size")]
    internal class PixelSize
    {
        [SerializeNodeField(NodeFieldName = "Width")]
        private int width;

        [SerializeNodeField(NodeFieldName = "Height")]
        private int height;

        public int GetWidth() { return width; }

        public void SetWidth(int value) { width = value; }

        public int GetHeight() { return height; }

        public void SetHeight(int value) { height = value; }
    }
}
