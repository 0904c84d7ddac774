/*
 * Silently uninstalls PDFCreator and then removes its machine-wide registry key, reporting the
 * result as the process exit code. Main calls runUninstall, which gets an uninstaller path from
 * findPdfCreatorUninstaller, runs it through ProcessRunner and then deletes the key. Any exception
 * is logged as an Error event and ends the process with code 2. Event log writes use the
 * productName app setting as their source and ignore their own failures.
 */
using System;
using Common;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Linq;
using Microsoft.Win32;

namespace PdfCreatorTuner
{
    class Program
    {
        private const string PdfCreatorInstallFolderName = "PDFCreator";   
        private const string PdfCreatorRegistrySubKey = @"Software\PDFCreator";

        [STAThread]
        static void Main()
        {
            try
            {
                runUninstall();
            }
            catch (Exception ex)
            {
                writeExceptionToEventLog(ex);

                // Exit code 2 marks failure; a clean run, including the case where nothing was
                // installed, reaches exit code 0.
                Environment.Exit(2);
            }

            Environment.Exit(0);
        }

        private static void runUninstall()
        {
            string uninstallerPath;
            // A true result with a null path means nothing to uninstall; File.Exists(null) returns
            // false, so the early return below skips the uninstaller and the key deletion.
            if (!findPdfCreatorUninstaller(out uninstallerPath))
            {
                throw new Exception(string.Format("Failed to found valid uninstaller at '{0}'.", getInstallFolderPath()));
            }

            if (!File.Exists(uninstallerPath))
            {
                return;
            }

            var processRunner = new ProcessRunner(uninstallerPath, "/VERYSILENT /NORESTART", 150);
            if (!processRunner.Run(null))
            {
                // WasTimedOut picks the message; otherwise the uninstaller's exit code is
                // reported.
                throw new Exception(processRunner.WasTimedOut ?
                    "Pdf Creator uninstaller timed out." : 
                    string.Format("Pdf Creator uninstaller failed with code '{0}'.", processRunner.ExitCode));
            }

            // Opening the key acts as an existence check, since DeleteSubKeyTree throws when the
            // subkey is missing.
            if (Registry.LocalMachine.OpenSubKey(PdfCreatorRegistrySubKey, true) != null)
            {
                Registry.LocalMachine.DeleteSubKeyTree(PdfCreatorRegistrySubKey);
            }
        }

        private static bool findPdfCreatorUninstaller(out string uninstallerPath)
        {
            uninstallerPath = null;
            
            var installFolderPath = getInstallFolderPath();
            // Without the install folder, the uninstall registry entry is the fallback; if that is
            // also absent, success is returned with no path.
            if (!Directory.Exists(installFolderPath))
            {
                var registryKey = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\{0001B4FD-9EA3-4D90-A79E-FD14BA3AB01D}");
                if (registryKey == null)
                {
                    writeMessageToEventLog(string.Format("Folder '{0}' and registry key weren't found, supposed Pdf Creator uninstalled.", installFolderPath));
                    return true;
                }

                uninstallerPath = registryKey.GetValue("UninstallString") as string;
                // False here, for an empty UninstallString or a missing file, makes runUninstall
                // throw.
                return !string.IsNullOrEmpty(uninstallerPath) && File.Exists(uninstallerPath);
            }

            var uninstallerPaths = Directory.GetFiles(installFolderPath, "unins*.exe");
            if (uninstallerPaths.Length == 0)
            {
                writeMessageToEventLog(string.Format("Can't find Pdf Creator uninstaller at '{0}', supposed Pdf Creator uninstalled.", installFolderPath));
                return true;
            }

            // Candidates are tried in descending string order, so unins001.exe is checked before
            // unins000.exe; the first one with a .dat file of the same name is chosen.
            foreach (var path in uninstallerPaths.OrderByDescending(path => path))
            {
                var improveAppNDatPath = Path.ChangeExtension(path, ".dat");
                if (!File.Exists(improveAppNDatPath))
                {
                    continue;
                }

                uninstallerPath = path;
                break;
            }
            
            // If no candidate has its .dat file, the result is false and runUninstall throws.
            return uninstallerPath != null;
        }
        
        private static string getInstallFolderPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles), PdfCreatorInstallFolderName);
        }

        private static string getAppSetting(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        private static void writeExceptionToEventLog(Exception ex)
        {
            var message = string.Format("Exception occured, type is '{0}', message is '{1}', stack trace is '{2}'.",
                ex.GetType(), ex.Message, ex.StackTrace);

            tryToWriteToEventLog(message, EventLogEntryType.Error);
        }

        private static void writeMessageToEventLog(string message)
        {
            tryToWriteToEventLog(message, EventLogEntryType.Information);
        }

        private static void tryToWriteToEventLog(string message, EventLogEntryType type)
        {
            try
            {
                // Errors are swallowed so that a logging failure cannot replace the original
                // exception or change the exit code.
                EventLog.WriteEntry(getAppSetting("productName"), message, type);
            }
            catch (Exception)
            {
            }
        }
    }
}
