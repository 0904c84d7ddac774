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
            RasterizationPreset = new ImagePreset();
        }

        [SerializeChildTreeNode(AlternateTreeNodeName = "RasterizationPreset")]
        public ImagePreset RasterizationPreset { get; set; }

        [SerializeNodeField(NodeFieldName = "QualityMode")]
        public int QualityMode { get; set; }

        [SerializeNodeField(NodeFieldName = "Quality")]
        public int SubstrateQuality { get; set; }

        [SerializeNodeField(NodeFieldName = "ExtractDPI")]
        public int ExtractDPI { get; set; }

        [SerializeNodeField(NodeFieldName = "QualityProfileId")]
        public string QualityProfileId { get; set; }

        [SerializeNodeField(NodeFieldName = "Mode")]
        public int SubstrateMode { get; set; }
    }

    /// <summary>
    /// The quality and the resize (in percent) images are made with.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "ImagePreset")]
    internal class ImagePreset
    {
        [SerializeNodeField(NodeFieldName = "Quality")]
        private int imageQuality;

        [SerializeNodeField(NodeFieldName = "Resize")]
        private int imageResize;

        public int GetImageQuality() { return imageQuality; }

        public void SetImageQuality(int value) { imageQuality = value; }

        public int GetImageResize() { return imageResize; }

        public void SetImageResize(int value) { imageResize = value; }
    }
}
