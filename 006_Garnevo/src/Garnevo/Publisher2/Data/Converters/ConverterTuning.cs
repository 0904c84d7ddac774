/*
 * Holds a flat set of string settings, three string lists and four nested tuning objects for the
 * converters, with every property marked by an attribute from Garnevo.Utilities.XmlSerialization
 * that gives it a stored name under a ConverterTuning node. Every property has a private setter,
 * and the class has no constructor or methods, so code outside the class can assign values only by
 * reflection. Until values are assigned, the strings, lists and nested objects are all null.
 * Nothing here checks for missing, empty or duplicate values, so code that reads these properties
 * must handle null itself.
 */
using Garnevo.Utilities.XmlSerialization;
using System.Collections.Generic;

namespace Garnevo.Publisher2.Data.Converters
{
    /// <summary>
    /// The node name is given here as a separate string. It matches the class name now, but the
    /// attribute carries this string and not the class name, so renaming the class does not change
    /// it.
    /// </summary>
    [ReflectionSerializationBase.SerializeTreeNode(TreeNodeName = "ConverterTuning")]
    internal class ConverterTuning
    {
        /// <summary>
        /// The NodeFieldName string, not the property name, ties a setting to its stored name, so
        /// renaming one leaves the other unchanged. Every string property in this class uses the
        /// same AsTreeNode and ValueAsNodeContent flags, so all of them are declared the same way.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "RootSchemaFileName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string RootSchemaFileName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "TypeSchemaFileName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string TypeSchemaFileName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LocaleSchemaFileName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string LocaleSchemaFileName { get; private set; }

        /// <summary>
        /// These three root-name settings have no default value, so each stays null unless the
        /// stored data supplies it.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PropertiesRootName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string PropertiesRootName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LocalesRootName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string LocalesRootName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "AssetsRootName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string AssetsRootName { get; private set; }

        /// <summary>
        /// This run of type-name settings has one string per kind of item. The class only holds
        /// them and does not check that they are distinct or non-empty, so two kinds could share a
        /// name without any error here.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "TocTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string TocTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "TocDataTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string TocDataTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SoundTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string SoundTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SoundPropsTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string SoundPropsTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PageTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string PageTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "SoundCollectionTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string SoundCollectionTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "FilePropertyTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string FilePropertyTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ZoomBlockContentTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ZoomBlockContentTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "VideoContentTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string VideoContentTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ImageContentTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ImageContentTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PolygonContentTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string PolygonContentTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LinkContentTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string LinkContentTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ProductButtonContentTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ProductButtonContentTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "CurrencyTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string CurrencyTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ProvidersListTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ProvidersListTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ProductTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ProductTypeName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ProductMediaTypeName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ProductMediaTypeName { get; private set; }

        /// <summary>
        /// Names in this group end in either FullName or Name. Both kinds are plain strings, and
        /// nothing in this class joins, splits or validates them.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "PagesArrayFullName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string PagesArrayFullName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "TocTreeFullName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string TocTreeFullName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "StylesArrayFullName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string StylesArrayFullName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "LinksArrayName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string LinksArrayName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "VideosArrayName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string VideosArrayName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ZoomBlocksArrayName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ZoomBlocksArrayName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ProductButtonsArrayName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ProductButtonsArrayName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ImagesArrayName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ImagesArrayName { get; private set; }

        /// <summary>
        /// These sound settings are single strings like the rest. The background and effects
        /// entries are kept as two independent values rather than a list.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "BackgroundSoundCollectionFullName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string BackgroundSoundCollectionFullName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "MainSoundEffectsFullName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string MainSoundEffectsFullName { get; private set; }

        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "ShopPropertiesFullName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string ShopPropertiesFullName { get; private set; }
        /// <summary>
        /// These three lists use a different attribute from the strings above. Each list has its
        /// own ListNodeName, and every item shares the item name PropertyName. ActualListType
        /// supplies List&lt;string&gt; because the declared IEnumerable&lt;string&gt; is an
        /// interface and cannot be created itself.
        /// </summary>
        [ReflectionSerializationBase.SerializeNonTreeNodeList("PropertyName", ListNodeName = "ExcludedPolygonProps", ActualListType = typeof(List<string>))]
        public IEnumerable<string> ExcludedPolygonPropertyNames { get; private set; }
        /// <summary>
        /// Callers see this list only as IEnumerable&lt;string&gt;. With a private setter and no
        /// methods, the class itself offers no members to add to, remove from or replace the list.
        /// </summary>
        [ReflectionSerializationBase.SerializeNonTreeNodeList("PropertyName", ListNodeName = "ExcludedLinkProps", ActualListType = typeof(List<string>))]
        public IEnumerable<string> ExcludedLinkPropertyNames { get; private set; }
        /// <summary>
        /// Without an assignment this property is null, not an empty sequence. A foreach over an
        /// unassigned list therefore throws instead of doing nothing, so consumers should test for
        /// null before enumerating.
        /// </summary>
        [ReflectionSerializationBase.SerializeNonTreeNodeList("PropertyName", ListNodeName = "ExcludedImageProps", ActualListType = typeof(List<string>))]
        public IEnumerable<string> ExcludedImagePropertyNames { get; private set; }

        /// <summary>
        /// Four file-related settings close the string section. DownloadCustomFilesArrayFullName
        /// names an array while the other three end in FilePropFullName, but all four are stored
        /// the same way as single strings.
        /// </summary>
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DownloadPdfFilePropFullName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string DownloadPdfFilePropFullName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DownloadCustomFilesArrayFullName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string DownloadCustomFilesArrayFullName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DownloadWinAppFilePropFullName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string DownloadWinAppFilePropFullName { get; private set; }
        [ReflectionSerializationBase.SerializeNodeField(NodeFieldName = "DownloadMacAppFilePropFullName", AsTreeNode = true, ValueAsNodeContent = true)]
        public string DownloadMacAppFilePropFullName { get; private set; }

        //--------------------------
        // CLASS PROPERTIES
        //--------------------------
        [ReflectionSerializationBase.SerializeChildTreeNode()]
        public DOMPropSerializerTuning DOMSerializerTuning { get; private set; }
        /// <summary>
        /// Unlike every other property in the class, the four nested tuning objects use
        /// SerializeChildTreeNode with no arguments, so no name for them is given in this class.
        /// Each one is null until assigned, so code that reaches into a nested setting, such as one
        /// under LocaleSerializerTuning, must allow for the child object being absent.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode()]
        public LocalesSerializerTuning LocaleSerializerTuning { get; private set; }
        /// <summary>
        /// StylesSerializerTuning is held as its own child object, so its settings are kept apart
        /// from the flat style array name stored in StylesArrayFullName above.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode()]
        public StylesSerializerTuning StyleSerializerTuning { get; private set; }
        /// <summary>
        /// DOMPropMapperTuning sits beside DOMPropSerializerTuning as a separate child property, so
        /// settings for the mapper and the serializer are held in two objects rather than shared.
        /// </summary>
        [ReflectionSerializationBase.SerializeChildTreeNode()]
        public DOMPropMapperTuning DOMMapperTuning { get; private set; }
    }
}
