using Garnevo.Utilities.XmlSerialization.ReflectionSerializationBase;

namespace Garnevo.Publisher2.Data.ImportProfiles
{
    /// <summary>
    /// How the pages of a PDF import profile are made: the presets for rasterizing pages and for
    /// extracting their images, and the qualities chosen for pages and thumbnails.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "Settings")]
    internal class ProfileSettings
    {
        public ProfileSettings()
        {
            RasterizationPreset = new ImagePreset();
            ExtractionPreset = new ExtractionPreset();
        }

        [SerializeChildTreeNode(AlternateTreeNodeName = "RasterizationPreset")]
        public ImagePreset RasterizationPreset { get; set; }

        [SerializeChildTreeNode(AlternateTreeNodeName = "ExtractionPreset")]
        public ExtractionPreset ExtractionPreset { get; set; }

        [SerializeNodeField(NodeFieldName = "QualityMode")]
        public int QualityMode { get; set; }

        [SerializeNodeField(NodeFieldName = "ExtractDPI")]
        public int ExtractDPI { get; set; }

        [SerializeNodeField(NodeFieldName = "RasterizationQuality")]
        public int RasterizationQuality { get; set; }

        [SerializeNodeField(NodeFieldName = "ThumbnailQuality")]
        public int ThumbnailQuality { get; set; }

        [SerializeNodeField(NodeFieldName = "QualityProfileId")]
        public string QualityProfileId { get; set; }
    }

    /// <summary>
    /// The preset images are extracted from a PDF with: besides quality and resize, the
    /// subsampling and the resolution (DPI) of the extraction.
    /// </summary>
    [SerializeTreeNode(TreeNodeName = "ExtractionPreset")]
    internal class ExtractionPreset : ImagePreset
    {
        [SerializeNodeField(NodeFieldName = "SubSampling")]
        private int imageSubSampling;

        [SerializeNodeField(NodeFieldName = "ExtractDPI")]
        private int extractDpi;

        public int ExtractDPI { get { return extractDpi; } }

        public void SetExtractDPI(int value) { extractDpi = value; }

        public int GetImageSubSampling() { return imageSubSampling; }

        public void SetImageSubSampling(int value) { imageSubSampling = value; }
    }
}
