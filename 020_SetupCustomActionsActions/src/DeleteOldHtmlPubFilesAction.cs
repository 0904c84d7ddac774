/*
 * Supplies the base action with the swf, js and html files in the Html publication folder and the
 * html files in the Mobile publication folder, for versions newer than 2.0.13. Only the top level
 * of each folder is searched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SetupCustomActions.Actions
{
    class DeleteOldHtmlPubFilesAction : DeleteOldDistribPartsActionBase
    {
        private const string HtmlPubRelativePath = @"Resources\Publication\Html";
        private const string MobilePubRelativePath = @"Resources\Publication\Mobile";

        public override bool EvaluateCondition()
        {
            // The comparison is strict, so 2.0.12 is excluded and 2.1.0 qualifies.
            return Info.CurrentVersion > new Version(2, 0, 13);
        }

        protected override void getFilesToDelete(string appFolderPath, IList<string> filePaths)
        {
            // Starting from an empty sequence means a missing folder contributes nothing, and
            // Union drops any path that appears twice.
            IEnumerable<string> pathsList = Enumerable.Empty<string>();

            string htmlPubAbsolutePath = Path.Combine(appFolderPath, HtmlPubRelativePath);
            if (Directory.Exists(htmlPubAbsolutePath))
            {
                pathsList = pathsList.Union(Directory.GetFiles(htmlPubAbsolutePath, "*.swf"))
                                     .Union(Directory.GetFiles(htmlPubAbsolutePath, "*.js"))
                                     .Union(Directory.GetFiles(htmlPubAbsolutePath, "*.html"));
            }

            string mobilePubAbsolutePath = Path.Combine(appFolderPath, MobilePubRelativePath);
            if (Directory.Exists(mobilePubAbsolutePath))
            {
                pathsList = pathsList.Union(Directory.GetFiles(mobilePubAbsolutePath, "*.html"));
            }

            foreach (var path in pathsList)
                filePaths.Add(path);
        }
    }
}
