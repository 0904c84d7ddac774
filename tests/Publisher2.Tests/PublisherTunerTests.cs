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
    /// window and its command line: PublisherConfig and its properties reading and writing the file.
    /// </summary>
    public class PublisherTunerTests
    {
        private const string Sip = "EnableSoftwareImprovementProgram";
        private const string Config =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration><applicationSettings>" +
            "<Garnevo.Publisher2.AppSettings.UICultureSettings>{0}</Garnevo.Publisher2.AppSettings.UICultureSettings>" +
            "<Garnevo.Publisher2.Properties.Settings>{1}</Garnevo.Publisher2.Properties.Settings>" +
            "</applicationSettings></configuration>";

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

        private static string Write(string uiCulture, string publisher)
        {
            var path = Path.Combine(ExeRunner.NewFolder(), "Publisher2.exe.config");
            File.WriteAllText(path, string.Format(Config, uiCulture, publisher));
            return path;
        }

        private static string Value(string path, string name) =>
            XDocument.Load(path).Descendants("setting").Single(s => (string)s.Attribute("name") == name).Element("value").Value;

        private static PublisherConfigProperty<T> Find<T>(PublisherConfig config, string xmlName) =>
            config.PublisherSettings.OfType<PublisherConfigProperty<T>>().Single(s => s.XmlName == xmlName);

        [Fact]
        public void CommandLinePatchSetsLocalesAndStatistics()
        {
            // What App does for "/el /es": every locale setting and EnableSoftwareImprovementProgram on, then save.
            var path = Write(Setting("EnableKorean", "False"), Setting(Sip, "False"));
            var config = new PublisherConfig(path);
            config.UICultureSettings.ForEach(setting => setting.Value = true);
            Find<bool>(config, Sip).Value = true;
            config.SavePublisherConfig();

            Assert.Equal("True", Value(path, "EnableKorean"));
            Assert.Equal("True", Value(path, Sip));
        }

        [Fact]
        public void WindowEditsAreReadAndSavedThroughTheirTypesAndConverters()
        {
            var path = Write(Setting("EnableKorean", "True"),
                Setting("Pdf2SwfConverterTimeout", "30") + Setting("LogVerbosityLevel", "3") +
                Setting("ImportPDF_DefaultSubstitutionFont", "Arial"));
            var config = new PublisherConfig(path);

            var timeout = Find<int>(config, "Pdf2SwfConverterTimeout");
            var logging = Find<bool>(config, "LogVerbosityLevel");
            var font = Find<string>(config, "ImportPDF_DefaultSubstitutionFont");
            Assert.Equal("Import: PDF to SWF Converter Timeout", timeout.PropertyName);
            Assert.Equal(30, timeout.Value);
            Assert.True(logging.Value);
            Assert.Equal("Arial", font.Value);

            string changed = null;
            timeout.PropertyChanged += (sender, e) => changed = e.PropertyName;
            timeout.Value = 45;
            logging.Value = false;
            font.Value = "Courier New";
            Assert.Equal("Value", changed);
            config.SavePublisherConfig();

            Assert.Equal("45", Value(path, "Pdf2SwfConverterTimeout"));
            Assert.Equal("0", Value(path, "LogVerbosityLevel"));
            Assert.Equal("Courier New", Value(path, "ImportPDF_DefaultSubstitutionFont"));
            Assert.Equal("True", Value(path, "EnableKorean"));
        }

        [Fact]
        public void AbsentSettingsAreNullEntriesAndABrokenFileFailsToLoad()
        {
            var path = Write("", Setting("UseWebServer", "False") + "<setting name=\"UsePublicationsCache\" />");
            var config = new PublisherConfig(path);
            Assert.Null(config.UICultureSettings.Single());
            Assert.Equal(16, config.PublisherSettings.Count);
            Assert.Single(config.PublisherSettings.Where(setting => setting != null));

            File.WriteAllText(path, "<configuration><applicationSettings>");
            Assert.Throws<XmlException>(() => new PublisherConfig(path));
        }
    }
}
