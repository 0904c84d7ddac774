using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Publisher2.Tests
{
    public class Bootstrap2Tests
    {
        private readonly string m_Dir = ExeRunner.NewFolder();

        private string ConfigPath => Path.Combine(m_Dir, "Publisher2.config");

        /// <summary>HOME is the scratch folder: Mono keeps the user's data protection key under it.</summary>
        private (int ExitCode, string Output) Run(string args) =>
            EnvExeRunner.Run(EnvExeRunner.Built("Bootstrap2.exe"), args, m_Dir, new Dictionary<string, string> { ["HOME"] = m_Dir });

        [Fact]
        public void WritesProxySettingsWithProtectedPasswordAndReadsThemBack()
        {
            File.WriteAllText(ConfigPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Settings>\n  <Language value=\"en\" />\n</Settings>\n");
            var empty = Run("\"" + ConfigPath + "\"");
            Assert.Equal(0, empty.ExitCode);
            Assert.Contains("No proxy settings", empty.Output);

            var written = Run("\"" + ConfigPath + "\" proxy.local 8080 alice s3cret");
            Assert.Equal(0, written.ExitCode);
            var proxy = XDocument.Load(ConfigPath).Root.Element("ProxySettings");
            Assert.Equal("proxy.local", (string)proxy.Element("ProxyHost").Attribute("value"));
            Assert.Equal("en", (string)XDocument.Load(ConfigPath).Root.Element("Language").Attribute("value"));
            var stored = (string)proxy.Element("ProxyUserPassword").Attribute("value");
            Assert.NotEqual(System.Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("s3cret")), stored);
            Assert.DoesNotContain("s3cret", File.ReadAllText(ConfigPath));

            var read = Run("\"" + ConfigPath + "\"");
            Assert.Equal(0, read.ExitCode);
            var expected = new[] { "UseProxy: True", "ProxyHost: proxy.local", "ProxyPort: 8080", "ProxyUserName: alice", "ProxyUserPassword: s3cret" };
            Assert.Equal(expected, read.Output.Split('\n').Select(line => line.Trim()).Where(line => line.StartsWith("Proxy") || line.StartsWith("Use")));

            Assert.Equal(0, Run("\"" + ConfigPath + "\" \"\" \"\"").ExitCode);
            Assert.Contains("UseProxy: False", Run("\"" + ConfigPath + "\"").Output);
        }

        [Fact]
        public void ReportsABrokenOrMissingConfigurationFileAndExits2()
        {
            File.WriteAllText(ConfigPath, "<Settings><ProxySettings>");
            var broken = Run("\"" + ConfigPath + "\" proxy.local 8080");
            Assert.Equal(2, broken.ExitCode);
            Assert.Contains("Error:", broken.Output);
            Assert.Equal("<Settings><ProxySettings>", File.ReadAllText(ConfigPath));

            Assert.Equal(2, Run("\"" + Path.Combine(m_Dir, "none.config") + "\"").ExitCode);
        }
    }
}
