/*
 * Applies a one-time HumanRights upgrade to a book. If the project at ProjectPath already lists
 * that project type, the base result is returned as is. Otherwise, for every top-level page and
 * its direct children, it clears a fixed set of menu and gallery members. It then records
 * HumanRights on result.Project, so a later run finds the type and skips the changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Accounts2;
using ExportContexts;
using ImageProcessing2;
using Garnevo.Publisher2.Data.Model.Schemas.Types.BookSchema;
using Garnevo.Publisher2.Projects.Book;
using Garnevo.Publisher2.Projects.ProjectBase;

namespace PublisherProjectLoaders
{
    internal class PageProjectLoader : ImageElementProcessorBase
    {
        public override Version CurrentVersion
        {
            get { return Version.Parse("1.0.0"); }
        }

        protected override string Key
        {
            get { return "Versions/BookUpgrade/1.0.0/Templates/HumanRights"; }
        }

        protected override UserAccount ParseBook(XElement chapterFolder, IExtendedJob publicationUpgradeFolderInfo)
        {
            var result = base.ParseBook(chapterFolder, publicationUpgradeFolderInfo);

            var project = new BookProject(publicationUpgradeFolderInfo.ProjectPath);

            if(project.ContainsProjectType(x => x == ProjectType.HumanRights))
            {
                return result;
            }

            // pages is a lazy query, so both loops below re-run it. The second pass sees the same
            // page objects that the first pass changed.
            var pages = result.Data.SelectMany(ExpandPage);

            foreach (var page in pages)
            {
                // The two type checks are independent, so each applies to its own template type.
                // Pages of neither type are not touched by this loop.
                if (page is PageRightTemplate)
                {
                    var target = page as PageRightTemplate;
                    
                    target.Videogallery = null;
                    target.Tersmenu = null;
                    target.Zoommenu = null;
                    target.Quizmenu = null;
                    target.Categoriesmenu = null;
                    target.Pdfmenu = null;
                    target.Audiogallery = null;
                    target.Locationmenu = null;
                    target.Iconmenu = null;
                }

                if (page is PageLeftTemplate)
                {
                    var target = page as PageLeftTemplate;

                    target.Videogallery = null;
                    target.Tersmenu = null;
                    target.Zoommenu = null;
                    target.Quizmenu = null;
                    target.Categoriesmenu = null;
                    target.Pdfmenu = null;
                    target.Audiogallery = null;
                    target.Locationmenu = null;
                    target.Iconmenu = null;
                }
            }

            // Clearing members that are already null has no effect, so this filter only skips
            // pages where none of the six members is set. A page with any one of them set has all
            // six cleared.
            var pagesThatNeedRemovals = pages.Where(page => page.Null != null || page.Zoommenu != null || page.Pagefootnote != null || page.Assetgallery != null || page.PpItem != null || page.Rsmenu != null);

            foreach (var page in pagesThatNeedRemovals)
            {
                page.Null = null;
                page.Zoommenu = null;
                page.Pagefootnote = null;
                page.Assetgallery = null;
                page.PpItem = null;
                page.Rsmenu = null;
            }

            result.Project.AddProjectTypes(new ProjectType[] { ProjectType.HumanRights });

            return result;
        }

        /// <summary>
        /// Yields the page, then its direct children in index order; grandchildren are not visited.
        /// </summary>
        private static IEnumerable<BookPage> ExpandPage(BookPage a)
        {
            yield return a;

            for (var pageIndex = 0; pageIndex < a.Page.Count; pageIndex++)
            {
                yield return a.Page[pageIndex];
            }
        }
    }
}
