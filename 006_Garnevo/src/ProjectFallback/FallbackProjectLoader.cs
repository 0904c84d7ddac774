/*
 * Runs the base book parse, then clears Pagenumberfootnote on every top-level page and on each of
 * its direct child pages whose PageSet is not "_toc_". It returns the same result object it was
 * given.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Accounts2;
using ExportContexts;
using XmlPageFramework;

namespace ProjectFallback
{
    internal class FallbackProjectLoader : BookParserBase
    {
        public override Version CurrentVersion
        {
            get { return Version.Parse("1.0.0"); }
        }
        
        protected override string Key
        {
            get { return "Versions/BookUpgrade/1.0.0/Templates/Text"; }
        }

        protected override UserAccount ParseBook(XElement chapterFolder, IExtendedJob publicationUpgradeFolderInfo)
        {
            // In this upgrader it seems that footnotes are being copied but they shouldn't, so we remove them

            var baseResult = base.ParseBook(chapterFolder, publicationUpgradeFolderInfo);

            // Each page's children come before the page itself, and pages nested deeper than one
            // level are not visited. The "_toc_" filter applies to parents and children alike.
            var pageTemplates = baseResult.Data
                .SelectMany(a => a.Page.Concat(new[] {a}))
                .Where(a => a.PageSet != "_toc_");

            foreach (var pageTemplate in pageTemplates)
            {
                pageTemplate.Pagenumberfootnote = null;
            }
            
            return baseResult;
        }
    }
}
