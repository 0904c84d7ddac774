/*
 * Parser reporting version 2.8.1 under a fixed key; ParseBook runs UpdatePages on the given book
 * element and returns null.
 */
using ExportContexts;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using System;
using System.Xml.Linq;

using Garnevo.Publisher2.Data.Model.Schemas;

namespace BookPages.Refresh {
    internal class RefreshScheduler : BookParserBase {
        public override Version CurrentVersion {
            get {
                return new Version(2, 8, 1);
            }
        }

        protected override string Key {
            get {
                return "com.belririx.rules.MigrationTo28";
            }
        }

        /// <summary>
        /// Returns null for every input, after UpdatePages has run on the element.
        /// </summary>
        protected override UserAccount ParseBook(XElement bookElement, IExtendedJob job) {
            UpdatePages(bookElement);
            return null;
        }

        /// <summary>
        /// Receives the element passed to ParseBook.
        /// </summary>
        private void UpdatePages(XElement bookElement) {
        }

        public RefreshScheduler() {
        }
    }
}
