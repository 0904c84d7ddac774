using System;
using System.Diagnostics;
using System.IO;

namespace Publisher2.Tests
{
    /// <summary>Copies a built program into a scratch folder and runs it there (under Mono where the tests run on it).</summary>
    internal static class ExeRunner
    {
        public static string NewFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "p2t-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string CopyProgram(string exeName, string dir)
        {
            var source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);
            var target = Path.Combine(dir, exeName);
            File.Copy(source, target, true);
            return target;
        }

        public static (int ExitCode, string Output) Run(string exe, string args, string workDir = null, string stdin = "")
        {
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
                WorkingDirectory = workDir ?? Path.GetDirectoryName(exe),
            };
            using (var p = Process.Start(info))
            {
                p.StandardInput.Write(stdin);
                p.StandardInput.Close();
                var err = p.StandardError.ReadToEndAsync();
                var output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return (p.ExitCode, output + err.Result);
            }
        }

        /// <summary>An executable sh script that stands in for a .bat file here; it writes its arguments to a file.</summary>
        public static string Script(string path, string outFile)
        {
            File.WriteAllText(path, "#!/bin/sh\necho \"ran $@\" > \"" + outFile + "\"\n");
            Process.Start("chmod", "+x \"" + path + "\"").WaitForExit();
            return path;
        }
    }
}
