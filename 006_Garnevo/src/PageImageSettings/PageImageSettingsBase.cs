/*
 * Abstract base for page image settings whose properties the reflection serializer writes as
 * fields and a child node of the FlashVersionSettings node. Equals and GetHashCode read the same
 * seven properties plus the runtime type, so two instances that compare equal also produce the
 * same hash.
 */
using System;

namespace PageImageSettings
{
    using SerializerDescriptors;
    using PngFormats;
    using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
    using Garnevo.Utilities.XmlSerialization;

    [ReflectionSerializationBase.SerializeTreeNode(
        TreeNodeName = "FlashVersionSettings",
        TypeFieldName = "Type",
        NodeDescriptorType = typeof(FlashTypeNameMapper)
    )]
    internal abstract class PageImageSettingsBase
    {
        [ReflectionSerializationBase.SerializeChildTreeNode]
        public PngImageFormatInfo ChildSettings { get; set; }
        [
            ReflectionSerializationBase.SerializeNodeField(
                NodeFieldName = "SelectedFormat"
            )
        ]
        public PageImageFormat SelectedFormat { get; set; }
         [
            ReflectionSerializationBase.SerializeNodeField(
                NodeFieldName = "ThumbnailQuality"
            )
        ]
        public int ThumbnailQuality { get; set; }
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
                NodeFieldName = "OverrideMaxNormalMPxLimit"
            )
        ]
        public bool OverrideMaxNormalMPxLimit { get; set; }
        [
            ReflectionSerializationBase.SerializeNodeField(
                NodeFieldName = "OverrideMaxZoomMPxLimit"
            )
        ]
        public bool OverrideMaxZoomMPxLimit { get; set; }
        
        public bool IsSameSettings(PageImageSettingsBase a) { return true; }
        public override bool Equals(object a)
        {
            PageImageSettingsBase other = a as PageImageSettingsBase;
            // The exact type check stops a base instance from equalling a subclass instance even
            // when every shared field matches. It also returns false for null or for any object
            // that is not page image settings.
            if (other == null || other.GetType() != GetType())
                return false;
            // object.Equals treats two null ChildSettings as equal and avoids calling Equals on a
            // null reference.
            return object.Equals(ChildSettings, other.ChildSettings)
                && SelectedFormat.Equals(other.SelectedFormat)
                && ThumbnailQuality == other.ThumbnailQuality
                && NormalQuality == other.NormalQuality
                && ZoomedQuality == other.ZoomedQuality
                && OverrideMaxNormalMPxLimit == other.OverrideMaxNormalMPxLimit
                && OverrideMaxZoomMPxLimit == other.OverrideMaxZoomMPxLimit;
        }
        public override int GetHashCode()
        {
            // Unchecked lets the multiply-and-add wrap around on overflow instead of throwing if
            // the project enables overflow checking.
            unchecked
            {
                int hash = GetType().GetHashCode();
                // A null ChildSettings adds 0, which fits Equals treating two nulls as equal.
                hash = hash * 31 + (ChildSettings == null ? 0 : ChildSettings.GetHashCode());
                hash = hash * 31 + SelectedFormat.GetHashCode();
                // Each step multiplies the running hash by 31 and adds one field; for example, a
                // running hash of 7 and a ThumbnailQuality of 80 give 7 * 31 + 80 = 297.
                hash = hash * 31 + ThumbnailQuality;
                hash = hash * 31 + NormalQuality;
                hash = hash * 31 + ZoomedQuality;
                // Booleans add 1 for true and 0 for false.
                hash = hash * 31 + (OverrideMaxNormalMPxLimit ? 1 : 0);
                hash = hash * 31 + (OverrideMaxZoomMPxLimit ? 1 : 0);
                return hash;
            }
        }
        

    }
}
