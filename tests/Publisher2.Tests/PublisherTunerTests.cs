using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using PublisherTuner;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// The tuner is a WPF program, which Mono cannot run; these tests run the logic beneath its
    /// window and its command line: PublisherConfig and its properties reading and writing a copy
    /// of the program's own Publisher2.exe.config (006_Garnevo/App.config).
    /// </summary>
    public class PublisherTunerTests
    {
        private const string Sip = global::PublisherTuner.App.EnableSipString;

        /// <summary>
        /// Mono has no WPF, and it will not load a reference assembly. The settings code needs only
        /// the IValueConverter interface from PresentationFramework, so the reference assembly is
        /// handed in with its reference-assembly mark renamed.
        /// </summary>
        static PublisherTunerTests()
        {
            if (Type.GetType("Mono.Runtime") == null) return;
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                if (new AssemblyName(e.Name).Name != "PresentationFramework") return null;
                var packages = Environment.GetEnvironmentVariable("NUGET_PACKAGES")
                               ?? Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".nuget", "packages");
                var bytes = File.ReadAllBytes(Path.Combine(packages, "microsoft.netframework.referenceassemblies.net48", "1.0.3",
                                                           "build", ".NETFramework", "v4.8", "PresentationFramework.dll"));
                var mark = Encoding.ASCII.GetBytes("ReferenceAssemblyAttribute");
                for (var i = 0; i + mark.Length <= bytes.Length; i++)
                    if (mark.Select((b, j) => bytes[i + j] == b).All(same => same))
                        bytes[i] = (byte)'X';
                return Assembly.Load(bytes);
            };
        }

        private static string Setting(string name, string value) =>
            "<setting name=\"" + name + "\" serializeAs=\"String\"><value>" + value + "</value></setting>";

        /// <summary>A copy of the program's config, with the given settings added to its application settings.</summary>
        private static string Copy(string settings = "")
        {
            var path = ExeRunner.CopyProgram("Publisher2.exe.config", ExeRunner.NewFolder());
            var doc = XDocument.Load(path);
            doc.Root.Element("applicationSettings").Element("Garnevo.Publisher2.Properties.Settings")
               .Add(XElement.Parse("<s>" + settings + "</s>").Elements());
            doc.Save(path);
            return path;
        }

        private static string Value(string path, string name) =>
            XDocument.Load(path).Descendants("setting").Single(s => (string)s.Attribute("name") == name).Element("value").Value;

        private static PublisherConfigProperty<T> Find<T>(PublisherConfig config, string xmlName) =>
            config.PublisherSettings.OfType<PublisherConfigProperty<T>>().Single(s => s.XmlName == xmlName);

        [Fact]
        public void CommandLinePatchSetsLocalesAndStatistics()
        {
            // What App does for "/el /es": every locale setting and the statistics setting on, then save.
            var path = Copy();
            var config = new PublisherConfig(path);
            config.UICultureSettings.ForEach(setting => setting.Value = true);
            Find<bool>(config, Sip).Value = true;
            config.SavePublisherConfig();

            Assert.Equal("True", Value(path, "EnableKorean"));
            Assert.Equal("True", Value(path, "EnableStatsService"));
        }

        [Fact]
        public void WindowEditsAreReadAndSavedThroughTheirTypesAndConverters()
        {
            var path = Copy(Setting("Pdf2SwfConverterTimeout", "30") + Setting("ImportPDF_DefaultSubstitutionFont", "Arial"));
            var config = new PublisherConfig(path);

            var timeout = Find<int>(config, "Pdf2SwfConverterTimeout");
            var logging = Find<bool>(config, "LogVerbosityLevel");
            var font = Find<string>(config, "ImportPDF_DefaultSubstitutionFont");
            Assert.Equal("Import: PDF to SWF Converter Timeout", timeout.PropertyName);
            Assert.Equal(30, timeout.Value);
            Assert.False(logging.Value);
            Assert.Equal("Arial", font.Value);

            string changed = null;
            timeout.PropertyChanged += (sender, e) => changed = e.PropertyName;
            timeout.Value = 45;
            logging.Value = true;
            font.Value = "Courier New";
            Assert.Equal("Value", changed);
            config.SavePublisherConfig();

            Assert.Equal("45", Value(path, "Pdf2SwfConverterTimeout"));
            Assert.Equal("1", Value(path, "LogVerbosityLevel"));
            Assert.Equal("Courier New", Value(path, "ImportPDF_DefaultSubstitutionFont"));
            Assert.Equal("False", Value(path, "EnableKorean"));
        }

        [Fact]
        public void AbsentSettingsAreNullEntriesAndABrokenFileFailsToLoad()
        {
            var path = Copy("<setting name=\"UsePublicationsCache\" />");
            var config = new PublisherConfig(path);
            Assert.Equal(16, config.PublisherSettings.Count);
            Assert.Equal(new[] { "EnableStatsService", "LogVerbosityLevel" },
                config.PublisherSettings.Where(setting => setting != null).Cast<PublisherConfigProperty<bool>>().Select(setting => setting.XmlName));

            File.WriteAllText(path, "<configuration><applicationSettings>");
            Assert.Throws<XmlException>(() => new PublisherConfig(path));
        }
    }
}
