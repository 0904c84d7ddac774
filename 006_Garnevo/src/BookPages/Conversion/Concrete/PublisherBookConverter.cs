/*
 * Converter reporting version 2.8.3 under a fixed key; given the rebuilt book element, it runs
 * ProcessPages on it and returns null as the account.
 */
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using BookPages.Conversion;
using System.Xml.Linq;
using Garnevo.Publisher2.Data.Model.Schemas;
using System;
using ExportContexts;

namespace BookPages.Conversion.Concrete {
    internal class PublisherBookConverter : BookConverterBase {
        public override Version CurrentVersion {
            get {
                return new Version(2, 8, 3);
            }
        }

        protected override string Key {
            get {
                return "com.belririx.converter.Indesignv3";
            }
        }

        /// <summary>
        /// The base Convert hands this null straight back to its own caller.
        /// </summary>
        protected override UserAccount ParseElement(XElement bookElement, IExtendedJob job) {
            ProcessPages(bookElement);
            return null;
        }

        /// <summary>
        /// Receives the same element that ParseElement received.
        /// </summary>
        private void ProcessPages(XElement bookElement) {
        }
    }
}
