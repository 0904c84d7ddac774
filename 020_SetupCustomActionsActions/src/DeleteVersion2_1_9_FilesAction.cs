/*
 * Adds up to three fixed files to the base action's list for versions newer than 2.1.8: android.js
 * and ios.js in the Mobile javascript folder, and DefaultPagePropsInfo.xml in the Flash Views
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SetupCustomActions.Actions
{
    class DeleteVersion2_1_9_FilesAction : DeleteOldDistribPartsActionBase
    {
        private const string JavascriptMobilePubRelativePath = @"Resources\Publication\Mobile\javascript";
        private const string AndroidJsFileName = "android.js";
        private const string IosJsFileName = "ios.js";
        private const string FlashViewsRelativePath = @"Flash\Views";
        private const string DefaultPageViewFileName = "DefaultPagePropsInfo.xml";

        public override bool EvaluateCondition()
        {
            return Info.CurrentVersion > new Version(2, 1, 8);
        }

        /// <summary>
        /// A file is added only if both its folder and the file itself exist, so the list may stay
        /// empty. Paths already in filePaths are not checked against the new ones.
        /// </summary>
        protected override void getFilesToDelete(string appFolderPath, IList<string> filePaths)
        {
            string mobilePubAbsolutePath = Path.Combine(appFolderPath, JavascriptMobilePubRelativePath);
            // Checking the folder first skips both file checks when the whole folder is absent.
            if (Directory.Exists(mobilePubAbsolutePath))
            {
                string androidJsPath = Path.Combine(mobilePubAbsolutePath, AndroidJsFileName);
                if (File.Exists(androidJsPath)) filePaths.Add(androidJsPath);

                string iosJsPath = Path.Combine(mobilePubAbsolutePath, IosJsFileName);
                if (File.Exists(iosJsPath)) filePaths.Add(iosJsPath);
            }

            string viewsAbsolutePath = Path.Combine(appFolderPath, FlashViewsRelativePath);
            if (Directory.Exists(viewsAbsolutePath))
            {
                string path = Path.Combine(viewsAbsolutePath, DefaultPageViewFileName);
                if (File.Exists(path)) filePaths.Add(path);
            }
        }
    }
}
