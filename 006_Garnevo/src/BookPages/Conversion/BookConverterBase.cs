/*
 * Opens the zip archive at the given path and builds an XML book with empty Metadata and Content
 * elements plus the result of ReadPages on that archive. It then saves the book without formatting
 * into memory and reloads it through LoadBook. The loaded element goes to the subclass's
 * ParseElement, whose result Convert returns.
 */
using Versioning2;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using System;
using System.Linq;
using System.Xml.Linq;
using Garnevo.Publisher2.Data.Model.Schemas;
using ExportContexts;
using Ionic.Zip;
using System.IO;

namespace BookPages.Conversion {
    internal abstract partial class BookConverterBase : VersionProvider {
        public sealed override UserAccount Convert(string path, IExtendedJob job) {
            // The archive stays open until ParseElement returns, because the return sits inside
            // this using block.
            using (ZipFile zipFile = ZipFile.Read(path)) {
                XElement xElement = new XElement("Book");
                xElement.Add(new XElement("Metadata"));
                xElement.Add(new XElement("Content"));
                xElement.Add(ReadPages(zipFile));
                using (MemoryStream memoryStream = new MemoryStream()) {
                    xElement.Save(memoryStream, SaveOptions.DisableFormatting);
                    // ToArray copies the saved bytes into a new stream positioned at zero, so
                    // LoadBook reads from the start without a rewind.
                    using (MemoryStream stream = new MemoryStream(memoryStream.ToArray())) {
                        return ParseElement(LoadBook(stream), job);
                    }
                }
            }
        }

        /// <summary>
        /// Convert returns whatever this returns, and null is passed through unchanged.
        /// </summary>
        protected abstract UserAccount ParseElement(XElement bookElement, IExtendedJob job);

        public sealed override bool CanConvert(string path, IExtendedJob job) {
            return true;
        }

        public sealed override bool CanHandle(string path, IExtendedJob job) {
            return true;
        }

        private bool IsValidBook(XElement bookElement) {
            return true;
        }

        protected BookConverterBase() {
        }
    }
}
