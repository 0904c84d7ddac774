/*
 * Holds the image settings for the mobile and SEO output, read and written by the reflection
 * serializer under the MobileAndSEOVersionsSettings node. It does not derive from
 * PageImageSettingsBase. Instead it carries its own MobilePageImageFormat, interlacing, substrate
 * quality, text rasterizing and a single megapixel override, in place of the base's thumbnail
 * quality and separate normal and zoom overrides.
 */
namespace MobileSeoSettings
{
    using PngFormats;
    using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
    using Garnevo.Utilities.XmlSerialization;

    /// <summary>
    /// Unlike the page settings node, this attribute sets no TypeFieldName or NodeDescriptorType,
    /// so no type name mapper is named for this node.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(
        TreeNodeName = "MobileAndSEOVersionsSettings"
    )]
    internal class MobileSeoImageSettings
    {
        /// <summary>
        /// Written as a nested child node rather than as a field of this node.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public PngImageFormatInfo ChildSettings { get; set; }
        
        [
            ReflectionSerializationBase.SerializeNodeField(
                NodeFieldName = "SelectedFormat"
            )
        ]
        public MobilePageImageFormat SelectedFormat { get; set; }
        [
            ReflectionSerializationBase.SerializeNodeField(
                NodeFieldName = "UseInterlacing"
            )
        ]
        public bool UseInterlacing { get; set; }
        
        [
            ReflectionSerializationBase.SerializeNodeField(
                NodeFieldName = "SubstrateQuality"
            )
        ]
        public int SubstrateQuality { get; set; }
        [
            ReflectionSerializationBase.SerializeNodeField(
                NodeFieldName = "RasterizeText"
            )
        ]
        public bool RasterizeText { get; set; }
         [
            ReflectionSerializationBase.SerializeNodeField(
                NodeFieldName = "NormalQuality"
            )
        ]
        public int NormalQuality { get; set; }
         [
            ReflectionSerializationBase.SerializeNodeField(
                NodeFieldName = "ZoomedQuality"
            )
            ]
        public int ZoomedQuality { get; set; }
        [
            ReflectionSerializationBase.SerializeNodeField(
                NodeFieldName = "OverrideMaxMPxLimit"
            )
        ]
        public bool OverrideMaxMPxLimit { get; set; }
        public bool IsEquivalentSettings(MobileSeoImageSettings a) { return true; }
        public override bool Equals(object a) { return true; }
        public override int GetHashCode() { return 0; }
    }

}
