/*
 * Starts a script or executable, chosen either from the command line or from appSettings,
 * optionally elevated and with a hidden window, and waits for it to finish. Main reads the
 * useCmdLineArgs setting and hands control to runByCmdLineArgs or runByConfig. Both paths resolve
 * a rooted, existing file path and end in runProcess. Any parse or lookup failure is reported by
 * writeErrorMessage and ends the process with exit code 1.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace BatRunner
{
    internal static class Program
    {
        /// <summary>
        /// Keys looked up in ConfigurationManager.AppSettings by fillBooleanValue and
        /// fillPathValue.
        /// </summary>
        const string useCmdLineArgsKey = "useCmdLineArgs";
        const string useInvariantScriptKey = "useInvariantScript";
        const string x86scriptPathKey = "x86scriptPath";
        const string x64scriptPathKey = "x64scriptPath";
        const string invariantScriptPathKey = "invariantScriptPath";
        const string runAsAdminKey = "runAsAdmin";
        const string hiddenRunKey = "runHidden";
        /// <summary>
        /// Command-line flags, matched by exact, case-sensitive string comparison.
        /// </summary>
        const string runAsAdminArg = "/runas";
        const string hiddenRunArg = "/hidden";

        [STAThread]
        static void Main()
        {
            bool useCmdLineArgs;
            try
            {
                if (!fillBooleanValue(useCmdLineArgsKey, out useCmdLineArgs))
                {
                    writeErrorMessage("Use cmd line args option couldn't be parsed.");
                    Environment.Exit(1);
                }
            }
            catch (ConfigurationException e)
            {
                writeErrorMessage(string.Format("Configuration error occured: {0}", e));
                Environment.Exit(1);
                // The compiler does not know that Environment.Exit never returns, so this return
                // keeps useCmdLineArgs definitely assigned at the branch below.
                return;
            }

            if (useCmdLineArgs)
            {
                runByCmdLineArgs();
            }
            else
            {
                runByConfig();
            }
        }

        static void runByConfig()
        {
            bool useInvariantScript;
            // Only one branch fills these paths, so they start empty to satisfy definite
            // assignment where they are read later.
            string x86scriptPath = string.Empty, x64scriptPath = string.Empty, invariantScriptPath = string.Empty;
            bool runAsAdmin, runHidden;
            try
            {
                if (!fillBooleanValue(useInvariantScriptKey, out useInvariantScript))
                {
                    writeErrorMessage("Use invariant script option couldn't be parsed.");
                    Environment.Exit(1);
                }
                if (useInvariantScript)
                {
                    if (!fillPathValue(invariantScriptPathKey, out invariantScriptPath))
                    {
                        writeErrorMessage(string.Format("invariant script wasn't found at '{0}'.", invariantScriptPath));
                        Environment.Exit(1);
                    }
                }
                else
                {
                    if (!fillPathValue(x86scriptPathKey, out x86scriptPath))
                    {
                        writeErrorMessage(string.Format("x86 script wasn't found at '{0}'.", x86scriptPath));
                        Environment.Exit(1);
                    }
                    if (!fillPathValue(x64scriptPathKey, out x64scriptPath))
                    {
                        writeErrorMessage(string.Format("x64 script wasn't found at '{0}'.", x64scriptPath));
                        Environment.Exit(1);
                    }
                }
                if (!fillBooleanValue(runAsAdminKey, out runAsAdmin))
                {
                    writeErrorMessage("Run as admin option couldn't be parsed.");
                    Environment.Exit(1);
                }
                if (!fillBooleanValue(hiddenRunKey, out runHidden))
                {
                    writeErrorMessage("Hidden run option couldn't be parsed.");
                    Environment.Exit(1);
                }
            }
            catch (ConfigurationException e)
            {
                writeErrorMessage(string.Format("Configuration error occured: {0}", e));
                Environment.Exit(1);
                // Same definite-assignment reason as in Main: without it, the settings read below
                // would count as unassigned.
                return;
            }

            string scriptPath;
            if (useInvariantScript)
            {
                scriptPath = invariantScriptPath;
            }
            else
            {
                // The choice follows the OS bitness, not the bitness of this process, so a 32-bit
                // build on 64-bit Windows still gets the x64 script.
                scriptPath = Environment.Is64BitOperatingSystem ? x64scriptPath : x86scriptPath;
            }
            runProcess(scriptPath, string.Empty, runAsAdmin, runHidden);
        }

        static void runByCmdLineArgs()
        {
            //filter for program path
            var cmdArgs = Environment.GetCommandLineArgs();
            // Element 0 is the program's own path, so at least one real argument is required.
            if (cmdArgs.Length < 2)
            {
                writeErrorMessage("Invalid command line args number passed");
                Environment.Exit(1);
            }
            //parse for run as admin and executable path
            bool runAsAdmin = false, runHidden = false;
            string batPath = string.Empty;
            var argsBuilder = new StringBuilder();
            // Flags are recognised at any position and the first other argument is the path. For
            // example, "/hidden run.bat a /runas b" gives runHidden and runAsAdmin both true,
            // batPath "run.bat" and arguments "a b".
            for (int i = 1; i < cmdArgs.Length; i++)
            {
                string arg = cmdArgs[i];
                if (arg == runAsAdminArg)
                {
                    runAsAdmin = true;
                }
                else if (arg == hiddenRunArg)
                {
                    runHidden = true;
                }
                else if (string.IsNullOrEmpty(batPath))
                {
                    batPath = arg;
                }
                else
                {
                    if (argsBuilder.Length > 0)
                    {
                        argsBuilder.Append(" ");
                    }
                    // The remaining arguments are rejoined with single spaces, so quoting that
                    // grouped an argument containing spaces is not kept.
                    argsBuilder.Append(arg);
                }
            }
            // If only flags were given, batPath is empty and resolves to the current directory
            // itself, which File.Exists rejects below.
            if (!Path.IsPathRooted(batPath))
            {
                batPath = Path.Combine(Environment.CurrentDirectory, batPath);
            }
            if (!File.Exists(batPath))
            {
                writeErrorMessage(string.Format("Executable doesn't exists at '{0}'.", batPath));
                Environment.Exit(1);
            }
            runProcess(batPath, argsBuilder.ToString(), runAsAdmin, runHidden);
        }

        static void writeErrorMessage(string errorMessage)
        {
            // The message goes to both stdout and stderr.
            Console.Out.WriteLine(errorMessage);   
            Console.Error.WriteLine(errorMessage);
        }

        static bool fillPathValue(string valueKey, out string pathValue)
        {
            // A missing key becomes empty and resolves to the current directory, so File.Exists
            // returns false. The caller's message then shows that resolved directory.
            pathValue = ConfigurationManager.AppSettings[valueKey] ?? string.Empty;
            if (!Path.IsPathRooted(pathValue))
            {
                pathValue = Path.Combine(Environment.CurrentDirectory, pathValue);
            }
            return File.Exists(pathValue);
        }

        static bool fillBooleanValue(string valueKey, out bool boolValue)
        {
            // A missing key gives null, which TryParse rejects, so every boolean setting must be
            // present. Values match "true" or "false" case-insensitively.
            return bool.TryParse(ConfigurationManager.AppSettings[valueKey], out boolValue);
        }

        static void runProcess(string exePath, string exeArgs, bool runAsAdmin, bool runHidden)
        {
            var processInfo = new ProcessStartInfo(exePath, exeArgs);
            if (runAsAdmin)
            {
                // The "runas" verb asks the shell to start the process elevated, which shows a UAC
                // prompt.
                processInfo.Verb = "runas";
            }
            if (runHidden)
            {
                processInfo.WindowStyle = ProcessWindowStyle.Hidden;
            }
            var process = new Process
            {
                StartInfo = processInfo
            };
            process.Start();
            // Blocks until the child exits. The child's exit code is not read, so this program's
            // own exit code does not reflect it.
            process.WaitForExit();
        }
    }
}
