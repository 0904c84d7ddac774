/*
 * Lower-cases the name of every subfolder of the Mobile styles folder during the install phase,
 * for versions newer than 2.1.21. The application folder is read from an AppFolder registry value,
 * and if that value is absent or empty, nothing is renamed.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace SetupCustomActions.Actions
{
    class RenameOldStylesFolderName : ActionBase
    {
        private const string MobileStylesRelativePath = @"Resources\Publication\Mobile\styles";

        public override bool EvaluateCondition()
        {
            return Info.CurrentVersion > new Version(2, 1, 21);
        }

        public sealed override void Execute()
        {
            // On a 64-bit system the path goes through Wow6432Node, the 32-bit view of the key.
            // The null default makes a missing value come back as null.
            string appFolder = 
                Registry.GetValue(
                    string.Format(@"HKEY_LOCAL_MACHINE\SOFTWARE\{0}{1}\{2}",
                    (Environment.Is64BitOperatingSystem ? @"Wow6432Node\" : string.Empty),
                    Info.NewCompanyName,
                    Info.ProductName), "AppFolder", null) as string;

            if (string.IsNullOrEmpty(appFolder)) return;

            string mobileStylesAbsolutePath = Path.Combine(appFolder, MobileStylesRelativePath);
            foreach (string subdirAbsolutePath in Directory.GetDirectories(mobileStylesAbsolutePath))
            {
                string oldStyleNameWithAbsolutePath = subdirAbsolutePath;
                var oldStyleDirInfo = new DirectoryInfo(oldStyleNameWithAbsolutePath);

                string newStyleNameWithAbsolutePath = 
                    Path.Combine(mobileStylesAbsolutePath, 
                        oldStyleDirInfo.Name.ToLowerInvariant());

                // A direct move from "Blue" to "blue" names the same folder on a case-insensitive
                // file system, so the rename goes through a random temporary name first.
                string tempPath = Path.Combine(mobileStylesAbsolutePath, Path.GetRandomFileName());
                oldStyleDirInfo.MoveTo(tempPath);

                Directory.Move(tempPath, newStyleNameWithAbsolutePath);
            }
        }

        public override bool ActsInPhase(InstallationPhase phase)
        {
            return phase == InstallationPhase.INSTALL;
        }
    }
}
