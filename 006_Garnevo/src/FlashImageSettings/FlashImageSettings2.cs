/*
 * Flash variant of the page image settings. It adds no fields and is serialized under the same
 * FlashVersionSettings node, Type field and mapper as its base.
 */
using System;

namespace FlashImageSettings
{
    using PngFormats;
    using PageImageSettings;
    using Garnevo.Publisher2.Data.PdfImport.ImageFormat;
    using Garnevo.Utilities.XmlSerialization;

    [ReflectionSerializationBase.SerializeTreeNode(
        TreeNodeName = "FlashVersionSettings",
        TypeFieldName = "Type",
        NodeDescriptorType = typeof(SerializerDescriptors.FlashTypeNameMapper)
    )]
    internal class FlashImageSettings2 : PageImageSettingsBase
    {
        /// <summary>
        /// Delegates to the base Equals, which matches only another FlashImageSettings2 whose
        /// fields are all equal.
        /// </summary>
        public bool IsEquivalentTo(FlashImageSettings2 a) { return base.Equals(a); }
        public override bool Equals(object a) { return base.Equals(a); }
        public override int GetHashCode() { return 0; }
    }
}
