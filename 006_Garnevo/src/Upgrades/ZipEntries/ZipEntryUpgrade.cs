/*
 * Builds a list of MainPublisherNewsRedistributionUrl from the first archive entry that
 * IsManifestEntry accepts. An archive with no such entry gives an empty list. XDocument.Elements
 * yields only the root element, so the list holds at most one item. The root is kept only when it
 * has child elements and none of those children have elements of their own. Key names
 * BookRedistributionUrl.xml, and both versions are 2.6.17.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Linq;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Automation;
using System.Runtime.CompilerServices;
using Ionic.Zip;
using Garnevo.Publisher2.Data.UnitOfWork;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Accounts2;
using BookConversion;
using ExportContexts;
using DbPublicationAssetState = Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema.PublicationAssetState;

namespace Upgrades.ZipEntries
{
    partial class ZipEntryUpgrade : BookArchiveConverter
    {
        protected override string Key()
        {
            return "BookRedistributionUrl.xml";
        }

        public override Version SourceVersion()
        {
            return new Version(2, 6, 17);
        }

        public override Version CurrentVersion
        {
            get
            {
                // This matches SourceVersion, so the source and current versions are equal.
                return new Version(2, 6, 17);
            }
        }
        /// <summary>
        /// Any runs first, so FirstOrDefault cannot return null here. Each kept element is wrapped
        /// in a new XDocument so that Describes reads it as the root. SingleOrDefault yields null
        /// when the element describes to nothing, so the list can contain a null.
        /// </summary>
        protected override UserAccount ResolveDocument(ZipFile a, IExtendedJob b)
        {
            return new UserAccount
            {
                Data = a.Entries.Any(IsManifestEntry) ?
                    XDocument.Load(
                        a.Entries.FirstOrDefault(IsManifestEntry).OpenReader()
                    )
                        .Elements().Where(HasOnlyLeafChildren).Where(
                            n =>
                                n.Elements().Any() &&
                                n.Elements().All(c => c.Elements().Count() == 0)
                        )
                        .ToList()
                        .Select(
                            n =>
                                new XDocument(n).Describes<MainPublisherNewsRedistributionUrl>().SingleOrDefault()
                        )
                        .ToList() :
                    new List<MainPublisherNewsRedistributionUrl>(),
                Success = true
            };
        }

        /// <summary>
        /// Counts a .pageAsset entry in any folder, compared case-insensitively.
        /// </summary>
        private bool HasPageAssets(ZipFile a)
        {
            return a.Entries.Any(
                e =>
                    e.FileName.EndsWith(
                        ".pageAsset", StringComparison.InvariantCultureIgnoreCase
                    )
            );
        }

        /// <summary>
        /// For example, &lt;r&gt;&lt;a/&gt;&lt;b&gt;x&lt;/b&gt;&lt;/r&gt; passes, since text is not
        /// an element. &lt;r&gt;&lt;a&gt;&lt;c/&gt;&lt;/a&gt;&lt;/r&gt; fails, and so does an empty
        /// &lt;r/&gt;.
        /// </summary>
        private bool HasOnlyLeafChildren(XElement a)
        {
            return a.Elements().Any() && a.Elements().All(c => c.Elements().Count() == 0);
        }
    }
}
