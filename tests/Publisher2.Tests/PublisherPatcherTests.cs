using System.IO;
using System.Xml.Linq;
using Xunit;

namespace Publisher2.Tests
{
    public class PublisherPatcherTests
    {
        private const string Config =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration><applicationSettings>" +
            "<Garnevo.Publisher2.AppSettings.UICultureSettings><setting name=\"EnableKorean\" serializeAs=\"String\"><value>{0}</value></setting></Garnevo.Publisher2.AppSettings.UICultureSettings>" +
            "{1}</applicationSettings></configuration>";
        private const string Stats =
            "<Garnevo.Publisher2.Properties.Settings><setting name=\"EnableStatsService\" serializeAs=\"String\"><value>False</value></setting></Garnevo.Publisher2.Properties.Settings>";

        private static string Value(string configPath, string name)
        {
            foreach (var s in XDocument.Load(configPath).Descendants("setting"))
                if ((string)s.Attribute("name") == name) return s.Element("value").Value;
            return null;
        }

        private static (string exe, string config) Prepare(string korean, string stats)
        {
            var dir = ExeRunner.NewFolder();
            var exe = ExeRunner.CopyProgram("PublisherPatcher.exe", dir);
            var config = Path.Combine(dir, "Publisher2.exe.config");
            File.WriteAllText(config, string.Format(Config, korean, stats));
            return (exe, config);
        }

        [Fact]
        public void TogglesKoreanAndSetsStatistics()
        {
            var (exe, config) = Prepare("False", Stats);
            var run = ExeRunner.Run(exe, "/es /ac");
            Assert.Equal(0, run.ExitCode);
            Assert.Contains("Patching completed!", run.Output);
            Assert.Equal("True", Value(config, "EnableKorean"));
            Assert.Equal("True", Value(config, "EnableStatsService"));

            // Run again: Korean toggles back off; /dl leaves it, /ds turns statistics off; Enter ends it.
            ExeRunner.Run(exe, "/ac");
            Assert.Equal("False", Value(config, "EnableKorean"));
            ExeRunner.Run(exe, "/dl /ds", stdin: "\n");
            Assert.Equal("False", Value(config, "EnableKorean"));
            Assert.Equal("False", Value(config, "EnableStatsService"));
        }

        [Fact]
        public void WritesNothingUnlessEveryPatchSucceeds()
        {
            // No statistics section: the stats patch fails, so the Korean toggle is not saved either.
            var (exe, config) = Prepare("False", "");
            var before = File.ReadAllText(config);
            var run = ExeRunner.Run(exe, "/es /ac");
            Assert.Contains("is damaged", run.Output);
            Assert.Equal(before, File.ReadAllText(config));
        }

        [Fact]
        public void MissingConfigIsReported()
        {
            var dir = ExeRunner.NewFolder();
            var exe = ExeRunner.CopyProgram("PublisherPatcher.exe", dir);
            var run = ExeRunner.Run(exe, "/ac");
            Assert.Contains("Publisher2.exe.config file is not found!", run.Output);
            Assert.False(File.Exists(Path.Combine(dir, "Publisher2.exe.config")));
        }
    }
}
