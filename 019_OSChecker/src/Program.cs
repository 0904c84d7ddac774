/*
 * Entry point that forces the English culture, optionally shows the detected OS version, and runs
 * the matching OS check. A passing check exits with code 0 without showing any window. A failing
 * one shows the result dialog and exits with 1 after the dialog closes.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using OSChecker.OSCheck;
using OSChecker.OSCheck.Wmi;
using System.Linq;

namespace OSChecker
{
    internal static class Program
    {
        private const string OutputOsVersion = "/os";

        [STAThread]
        static void Main()
        {
            var osCaptionProperty = new OSCaptionProperty();

            // Set before any checker runs, so culture-specific links are built with the culture
            // name "en".
            var enCulture = new CultureInfo("en");
            Thread.CurrentThread.CurrentCulture = enCulture;
            Thread.CurrentThread.CurrentUICulture = enCulture;

            var args = Environment.GetCommandLineArgs();

            // The /os switch must match an argument exactly. The message box blocks, and the check
            // continues after it closes.
            if (args.Contains(OutputOsVersion))
                showOsVersion();
            
            var checkDispatcher = new Dispatcher();
            var checkResult = checkDispatcher.CheckOS();


            if (checkResult.Success)
                Environment.Exit(0);
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new CheckResultForm(checkResult));
                Environment.Exit(1);
            }
        }

        private static void showOsVersion()
        {
            var osVersion = Environment.OSVersion;
            System.Windows.Forms.MessageBox.Show(osVersion.VersionString,"OS Detected",System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
        }
    }
}
