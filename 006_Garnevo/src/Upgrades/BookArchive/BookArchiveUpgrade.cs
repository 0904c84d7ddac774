/*
 * Upgrades a book archive by loading its BookManifest.xml entry into a BookManifest, then setting
 * AssetVersion to null on each page that Flatten yields from the top-level pages and their
 * ChildPages. The result goes back as a successful UserAccount. Key supplies the entry name used
 * for the lookup, and the version members declare the range from an empty Version to 2.0.2.2.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Web.Services.Description;
using Ionic.Zip;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Accounts2;
using BookConversion;
using ExportContexts;

namespace Upgrades.BookArchive
{
    partial class BookArchiveUpgrade : BookArchiveConverter
    {
        protected override string Key()
        {
            return "BookManifest.xml";
        }

        public override Version SourceVersion()
        {
            // An empty Version is 0.0.
            return new Version();
        }

        public override Version CurrentVersion
        {
            get
            {
                return new Version(2, 0, 2, 2);
            }
        }

        /// <summary>
        /// The entry name is matched case-insensitively. If no entry matches, FirstOrDefault yields
        /// null and OpenReader throws. SingleOrDefault gives null when Describes yields no manifest
        /// and throws when it yields more than one.
        /// </summary>
        protected override UserAccount ResolveDocument(ZipFile a, IExtendedJob b)
        {
            return new UserAccount
            {
                Data = XDocument.Load(a.Entries.FirstOrDefault(e => e.FileName.Equals(Key(), StringComparison.InvariantCultureIgnoreCase)).OpenReader()).Describes<BookManifest>().Select(
                    m =>
                    {
                        // ToList materialises the flattened pages so that ForEach can run. The
                        // null is written into the page objects themselves.
                        m.Pages.SelectMany(p => Flatten(p, ChildPages)).ToList().ForEach(p => p.AssetVersion = null);
                        return m;
                    }
                ).SingleOrDefault(),
                Success = true
            };
        }

        /// <summary>
        /// True when any entry ends in .pageAsset, in any case, outside Package/GalleryImages/. For
        /// example, "p1.PAGEASSET" counts but "Package/GalleryImages/x.pageAsset" does not.
        /// </summary>
        private bool HasPageAssets(ZipFile a)
        {
            return a.Entries.Any(
                e =>
                    e.FileName.EndsWith(
                        ".pageAsset", StringComparison.InvariantCultureIgnoreCase
                    ) &&
                    !e.FileName.StartsWith("Package/GalleryImages/", StringComparison.InvariantCultureIgnoreCase)
            );
        }
    }
}
