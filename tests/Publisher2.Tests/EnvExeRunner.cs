using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Publisher2.Tests
{
    /// <summary>Runs a program from the test output folder under Mono, as ExeRunner.Run does, with extra environment variables.</summary>
    internal static class EnvExeRunner
    {
        public static string Built(string fileName) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);

        /// <summary><paramref name="whileRunning"/>, if given, is called once the program has started.</summary>
        public static (int ExitCode, string Output) Run(string exe, string args, string workDir,
            IDictionary<string, string> env, Action<Process> whileRunning = null)
        {
            bool mono = Type.GetType("Mono.Runtime") != null;
            var info = new ProcessStartInfo(mono ? "mono" : exe, mono ? "\"" + exe + "\" " + args : args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                WorkingDirectory = workDir,
            };
            foreach (var pair in env)
                info.EnvironmentVariables[pair.Key] = pair.Value;
            using (var p = Process.Start(info))
            {
                var err = p.StandardError.ReadToEndAsync();
                var output = p.StandardOutput.ReadToEndAsync();
                whileRunning?.Invoke(p);
                if (!p.WaitForExit(60000))
                    p.Kill();
                p.WaitForExit();
                return (p.ExitCode, output.Result + err.Result);
            }
        }
    }
}
