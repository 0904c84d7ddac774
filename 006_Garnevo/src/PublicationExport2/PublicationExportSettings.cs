/*
 * Collects five publication source settings into one localizable item: use a PDF, the PDF file
 * name, the page-file paths, use page files, and use offline publications. The node names are read
 * from the serialization fields named by the private constants, since nothing else can set them.
 * Create matches the supplied sequences against those names with HasUi. It returns a parent item
 * with one child per setting, and through excludedProps the sequences it took over.
 * ShouldExcludeProperties does not depend on its input.
 */
using Garnevo.Utilities.XmlSerialization;
using Localization.Model;
using Sequences;
using System.Collections.Generic;
using System.Linq;
using Translations;

namespace PublicationExport2
{
    [SerializeTreeNode(TreeNodeName = "ComplexProperty")]
    class PublicationExportSettings : ComplexPropertySerialization.ComplexPropertyBuilder
    {
        /// <summary>
        /// The constant names the serialized field that holds UsePdfNodeName. Create also reuses it
        /// as the key of the matching child item; the other four constants work the same way.
        /// </summary>
        private const string USE_PDF_PROP_NAME = "UsePdfPropName";
        /// <summary>
        /// Determines whether to use PDF file as a source
        /// </summary>
        [SerializeNodeField(NodeFieldName = USE_PDF_PROP_NAME, AsTreeNode = true)]
        public string UsePdfNodeName { get; private set; }

        private const string PDF_FILENAME_PROP_NAME = "PdfFileNamePropName";
        /// <summary>
        /// full path of source PDF file
        /// </summary>
        [SerializeNodeField(NodeFieldName = PDF_FILENAME_PROP_NAME, AsTreeNode = true)]
        public string PdfFileNameNodeName { get; private set; }

        private const string FILE_PATHS_PROP_NAME = "FilePathsPropName";
        /// <summary>
        /// directory, where are pdf page files
        /// </summary>
        [SerializeNodeField(NodeFieldName = FILE_PATHS_PROP_NAME, AsTreeNode = true)]
        public string FilePathsNodeName { get; private set; }

        /// <summary>
        /// Pairs with UsePageFilesNodeName just as the other constants pair with their properties.
        /// </summary>
        private const string USE_PAGE_FILES_PROP_NAME = "UsePageFilesPropName";

        [SerializeNodeField(NodeFieldName = USE_PAGE_FILES_PROP_NAME, AsTreeNode = true)]
        public string UsePageFilesNodeName { get; private set; }

        private const string USE_OFFLINE_PUBLICATIONS_PROP_NAME = "UseOfflinePublicationsPropName";
        /// <summary>
        /// Determines whether to use publishing data for loading publication
        /// </summary>
        [SerializeNodeField(NodeFieldName = USE_OFFLINE_PUBLICATIONS_PROP_NAME, AsTreeNode = true)]
        public string UseOfflinePublicationsNodeName { get; private set; }

        /// <summary>
        /// Always true, whatever the list holds.
        /// </summary>
        public override bool ShouldExcludeProperties(
            IEnumerable<SequenceBase> properties)
        {
            return true;
        }

        public override LocalizableItem Create(
            IEnumerable<SequenceBase> properties,
            out IEnumerable<SequenceBase> excludedProps)
        {
            // The filter is deferred, so it runs when excludedProps is enumerated, not here. A
            // sequence that has several of these node names is listed once, because Where tests
            // each element a single time.
            excludedProps = properties.Where(a => {
                return
                    a.HasUi(this.UsePdfNodeName) ||
                    a.HasUi(this.PdfFileNameNodeName) ||
                    a.HasUi(this.FilePathsNodeName) ||
                    a.HasUi(this.UsePageFilesNodeName) ||
                    a.HasUi(this.UseOfflinePublicationsNodeName);
            });

            // The use-PDF node name keys the parent item. The children come in a fixed order: PDF
            // switch, file name, file paths, page files, offline publications. Each First throws
            // InvalidOperationException if its name is absent. A sequence that has two of the
            // names is chosen for both children.
            return new LocalizableItem(
                this.UsePdfNodeName,
                this.UsePdfNodeName,
                true
            ).From(new NodeList(
                new LocalizableItem(
                    USE_PDF_PROP_NAME,
                    USE_PDF_PROP_NAME,
                    properties.First(a => { return a.HasUi(this.UsePdfNodeName); })
                ),
                new LocalizableItem(
                    PDF_FILENAME_PROP_NAME,
                    PDF_FILENAME_PROP_NAME,
                    properties.First(a => { return a.HasUi(this.PdfFileNameNodeName); })
                ),
                new LocalizableItem(
                    FILE_PATHS_PROP_NAME,
                    FILE_PATHS_PROP_NAME,
                    properties.First(a => { return a.HasUi(this.FilePathsNodeName); })
                ),
                new LocalizableItem(
                    USE_PAGE_FILES_PROP_NAME,
                    USE_PAGE_FILES_PROP_NAME,
                    properties.First(a => { return a.HasUi(this.UsePageFilesNodeName); })
                ),
                new LocalizableItem(
                    USE_OFFLINE_PUBLICATIONS_PROP_NAME,
                    USE_OFFLINE_PUBLICATIONS_PROP_NAME,
                    properties.First(a => { return a.HasUi(this.UseOfflinePublicationsNodeName); })
                )
            ));
        }
    }
}
