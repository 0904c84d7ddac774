using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace SetupCustomActions
{
    /// <summary>
    /// Deletes the files of an older distribution that getFilesToDelete collects in the
    /// application folder, which the product's registry key names. Without that folder nothing is
    /// deleted.
    /// </summary>
    public abstract class DeleteOldDistribPartsActionBase : ActionBase
    {
        public override void Execute()
        {
            string appFolder =
                Registry.GetValue(
                    string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\{0}{1}\{2}",
                    (Environment.Is64BitOperatingSystem ? @"Wow6432Node\" : string.Empty),
                    Info.NewCompanyName,
                    Info.ProductName), "AppFolder", null) as string;

            if (string.IsNullOrEmpty(appFolder)) return;

            var filePaths = new List<string>();
            getFilesToDelete(appFolder, filePaths);
            foreach (var filePath in filePaths)
                File.Delete(filePath);
        }

        public override bool ActsInPhase(InstallationPhase phase)
        {
            return phase == InstallationPhase.INSTALL;
        }

        protected abstract void getFilesToDelete(string appFolderPath, IList<string> filePaths);
    }
}
