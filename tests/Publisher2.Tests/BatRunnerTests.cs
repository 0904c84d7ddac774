using System;
using System.IO;
using Xunit;

namespace Publisher2.Tests
{
    public class BatRunnerTests
    {
        private static string Prepare(string dir, string settings)
        {
            var exe = ExeRunner.CopyProgram("BatRunner.exe", dir);
            File.WriteAllText(exe + ".config",
                "<?xml version=\"1.0\"?><configuration><appSettings>" + settings + "</appSettings></configuration>");
            return exe;
        }

        private static string Key(string key, string value) => "<add key=\"" + key + "\" value=\"" + value + "\" />";

        private static string ConfigMode(string scripts) =>
            Key("useCmdLineArgs", "false") + scripts + Key("runAsAdmin", "false") + Key("runHidden", "true");

        [Fact]
        public void CommandLineModeRunsScriptWithArgs()
        {
            var dir = ExeRunner.NewFolder();
            var exe = Prepare(dir, Key("useCmdLineArgs", "true"));
            var output = Path.Combine(dir, "out.txt");
            ExeRunner.Script(Path.Combine(dir, "job.bat"), output);

            var run = ExeRunner.Run(exe, "/hidden job.bat one two", dir);
            Assert.Equal(0, run.ExitCode);
            Assert.Equal("ran one two", File.ReadAllText(output).Trim());

            var missing = ExeRunner.Run(exe, "", dir);
            Assert.Equal(1, missing.ExitCode);
            Assert.Contains("Invalid command line args number passed", missing.Output);
            var notThere = ExeRunner.Run(exe, "/runas nothere.bat", dir);
            Assert.Equal(1, notThere.ExitCode);
            Assert.Contains("Executable doesn't exists", notThere.Output);
        }

        [Fact]
        public void ConfigModeRunsInvariantOrBitnessScript()
        {
            var dir = ExeRunner.NewFolder();
            var output = Path.Combine(dir, "out.txt");
            ExeRunner.Script(Path.Combine(dir, "all.bat"), output);
            var exe = Prepare(dir, ConfigMode(Key("useInvariantScript", "true") + Key("invariantScriptPath", "all.bat")));
            Assert.Equal(0, ExeRunner.Run(exe, "", dir).ExitCode);
            Assert.True(File.Exists(output));

            File.Delete(output);
            ExeRunner.Script(Path.Combine(dir, "x86.bat"), Path.Combine(dir, "out86.txt"));
            ExeRunner.Script(Path.Combine(dir, "x64.bat"), Path.Combine(dir, "out64.txt"));
            Prepare(dir, ConfigMode(Key("useInvariantScript", "false") + Key("x86scriptPath", "x86.bat") + Key("x64scriptPath", Path.Combine(dir, "x64.bat"))));
            Assert.Equal(0, ExeRunner.Run(exe, "", dir).ExitCode);
            Assert.Equal(Environment.Is64BitOperatingSystem, File.Exists(Path.Combine(dir, "out64.txt")));
            Assert.Equal(!Environment.Is64BitOperatingSystem, File.Exists(Path.Combine(dir, "out86.txt")));
        }

        [Fact]
        public void ConfigModeErrorsExitWithOne()
        {
            var dir = ExeRunner.NewFolder();
            ExeRunner.Script(Path.Combine(dir, "all.bat"), Path.Combine(dir, "out.txt"));
            var cases = new[]
            {
                Tuple.Create("", "Use cmd line args option couldn't be parsed."),
                Tuple.Create(ConfigMode(Key("useInvariantScript", "yes")), "Use invariant script option couldn't be parsed."),
                Tuple.Create(ConfigMode(Key("useInvariantScript", "true") + Key("invariantScriptPath", "none.bat")), "invariant script wasn't found"),
                Tuple.Create(ConfigMode(Key("useInvariantScript", "false") + Key("x86scriptPath", "all.bat")), "x64 script wasn't found"),
                Tuple.Create(Key("useCmdLineArgs", "false") + Key("useInvariantScript", "true") + Key("invariantScriptPath", "all.bat"), "Run as admin option couldn't be parsed."),
            };
            foreach (var c in cases)
            {
                var exe = Prepare(dir, c.Item1);
                var run = ExeRunner.Run(exe, "", dir);
                Assert.Equal(1, run.ExitCode);
                Assert.Contains(c.Item2, run.Output);
            }
            Assert.False(File.Exists(Path.Combine(dir, "out.txt")));
        }
    }
}
