/*
 * Project operation of kind hoCh that exports a book's pages to targetPath. The constructor
 * gathers the pages that pass pjd, sorted by the integer key pje, and copies book, page and export
 * settings from the host project. InitializeProgressManager registers steps according to
 * withAssets.
 */
using System.Collections.Generic;
using System.Linq;
using Garnevo.Publisher2.Data.Model.Schemas.Types;

namespace ___codefort
{
    internal partial class PageExportTask : ProjectOperation
    {
        /// <summary>
        /// Weights are relative: skipStep 1, then exportStep 5, assetStep 1, manifestStep 1 and
        /// completeStep 2.
        /// </summary>
        private ProgressCounter skipStep;
        private ProgressCounter exportStep;
        private ProgressCounter assetStep;
        private ProgressCounter manifestStep;
        private ProgressCounter completeStep;
        private List<BookPage> orderedPages;
        private string targetPath;
        private bool withAssets;

        public PageExportTask(IHostProject project, string targetPath)
            : base(project, PublicationKind.hoCh)
        {
            skipStep = new ProgressCounter(1.0);
            exportStep = new ProgressCounter(5.0);
            assetStep = new ProgressCounter(1.0);
            manifestStep = new ProgressCounter(1.0);
            completeStep = new ProgressCounter(2.0);
            // The list is built once here, so pages added to the project later are not included.
            orderedPages = project.dBL.Pages.Where(pjd).OrderBy<BookPage, int>(pje).ToList();
            bookSettings = project.dBK.dFIp;
            gLen = project.dBL.gLQz;
            exportSettings = project.czN.bPkN;
            this.targetPath = targetPath;
        }

        protected override void InitializeProgressManager()
        {
            base.InitializeProgressManager();
            // Without assets, only skipStep is registered and it carries all the progress. With
            // assets the four steps total 9, so exporting takes 5/9 of the bar.
            if (!withAssets)
            {
                CurrentProgressManager.__ne865c830494e4e00dd36b5f2(skipStep);
                return;
            }
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(exportStep);
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(assetStep);
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(manifestStep);
            CurrentProgressManager.__ne865c830494e4e00dd36b5f2(completeStep);
        }
    }
}
