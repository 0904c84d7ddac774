using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Xunit;

namespace Publisher2.Tests
{
    /// <summary>
    /// Runs the setup custom actions through the example installer host (stubs/SetupHost), with
    /// Mono's file registry in a scratch folder and MONO_IOMAP=all for the actions' backslash paths.
    /// </summary>
    public class SetupCustomActionsTests
    {
        private const string Company = "Garnevo";
        private const string Product = "Publisher2";

        private readonly string m_Dir = ExeRunner.NewFolder();

        private string App => Path.Combine(m_Dir, "app");
        private string Reg => Path.Combine(m_Dir, "reg");
        private string Mobile => Path.Combine(App, "Resources", "Publication", "Mobile");

        public SetupCustomActionsTests()
        {
            // The product's key names the application folder; the actions read it from the 32-bit view on a 64-bit system.
            var productKey = Path.Combine("software", Environment.Is64BitOperatingSystem ? "wow6432node" : "", Company.ToLower(), Product.ToLower());
            SetValues(Path.Combine("LocalMachine", productKey), "<value name=\"AppFolder\" type=\"string\">" + App + "</value>");
            Directory.CreateDirectory(Path.Combine(Mobile, "styles"));
        }

        /// <summary>Mono's file registry: a key is a folder under MONO_REGISTRY_PATH, its values are in values.xml.</summary>
        private void SetValues(string key, string values)
        {
            Directory.CreateDirectory(Path.Combine(Reg, key));
            File.WriteAllText(Path.Combine(Reg, key, "values.xml"), "<values>" + values + "</values>");
        }

        private string GetValue(string key, string name)
        {
            var file = Path.Combine(Reg, key, "values.xml");
            if (!File.Exists(file)) return null;
            foreach (var value in XDocument.Load(file).Root.Elements("value"))
                if ((string)value.Attribute("name") == name) return value.Value;
            return null;
        }

        private string Touch(params string[] parts)
        {
            var path = Path.Combine(App, Path.Combine(parts));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "");
            return path;
        }

        private (int ExitCode, string Output) Install(string version, string edition = "Standard") =>
            EnvExeRunner.Run(EnvExeRunner.Built("SetupHost.exe"), string.Join(" ", "INSTALL", version, edition, Product, Company), m_Dir,
                new Dictionary<string, string>
                {
                    ["MONO_REGISTRY_PATH"] = Reg,
                    ["MONO_IOMAP"] = "all",
                    ["HOME"] = m_Dir,
                });

        [Fact]
        public void DeletesOldHtmlPublicationFiles()
        {
            var html = new[] { "Resources", "Publication", "Html" };
            var old = new[] { Touch(html[0], html[1], html[2], "a.swf"), Touch(html[0], html[1], html[2], "a.js"),
                              Touch(html[0], html[1], html[2], "a.html"), Touch(html[0], html[1], "Mobile", "m.html") };
            var kept = new[] { Touch(html[0], html[1], html[2], "a.css"), Touch(html[0], html[1], "Mobile", "m.js") };

            var run = Install("2.0.14");
            Assert.Equal(0, run.ExitCode);
            Assert.Contains("Running DeleteOldHtmlPubFilesAction", run.Output);
            Assert.All(old, path => Assert.False(File.Exists(path)));
            Assert.All(kept, path => Assert.True(File.Exists(path)));
        }

        [Fact]
        public void DeletesVersion2_1_9Files()
        {
            var old = new[] { Touch("Resources", "Publication", "Mobile", "javascript", "android.js"),
                              Touch("Resources", "Publication", "Mobile", "javascript", "ios.js"),
                              Touch("Flash", "Views", "DefaultPagePropsInfo.xml") };
            var kept = Touch("Resources", "Publication", "Mobile", "javascript", "main.js");

            Assert.Equal(0, Install("2.1.9").ExitCode);
            Assert.All(old, path => Assert.False(File.Exists(path)));
            Assert.True(File.Exists(kept));
        }

        [Fact]
        public void RaisesPdfCreatorReferenceCounterForProfessionalAndCorporate()
        {
            SetValues(@"LocalMachine/software/pdfcreator", "");
            Assert.Equal(0, Install("2.3.0", "Professional").ExitCode);
            Assert.Equal("1", GetValue("LocalMachine/software/pdfcreator", "PublisherReferenceCount"));
            Assert.Equal(0, Install("2.3.0", "Corporate").ExitCode);
            Assert.Equal("2", GetValue("LocalMachine/software/pdfcreator", "PublisherReferenceCount"));

            // A counter stored as a number is raised as well.
            SetValues(@"LocalMachine/software/pdfcreator", "<value name=\"PublisherReferenceCount\" type=\"int\">1</value>");
            Assert.Equal(0, Install("2.3.0", "Professional").ExitCode);
            Assert.Equal("2", GetValue("LocalMachine/software/pdfcreator", "PublisherReferenceCount"));
        }

        [Fact]
        public void CounterStopsAtTwoAndIsLeftAloneByOtherEditionsOrWithoutPdfCreator()
        {
            Assert.Equal(0, Install("2.3.0", "Professional").ExitCode);
            Assert.False(Directory.Exists(Path.Combine(Reg, "LocalMachine", "software", "pdfcreator")));

            SetValues(@"LocalMachine/software/pdfcreator", "<value name=\"PublisherReferenceCount\" type=\"string\">2</value>");
            Install("2.3.0", "Professional");
            Assert.Equal("2", GetValue("LocalMachine/software/pdfcreator", "PublisherReferenceCount"));

            SetValues(@"LocalMachine/software/pdfcreator", "");
            Install("2.3.0", "Standard");
            Install("2.2.10", "Professional");
            Assert.Null(GetValue("LocalMachine/software/pdfcreator", "PublisherReferenceCount"));
        }

        [Fact]
        public void RegistersBookProjectFileAssociation()
        {
            Assert.Equal(0, Install("2.0.20", "Professional").ExitCode);
            Assert.Equal("Garnevo.Publisher2 Professional.Book Project", GetValue("ClassesRoot/.p2bp", ""));
        }

        [Fact]
        public void LowerCasesOldMobileStylesFolders()
        {
            var style = Touch("Resources", "Publication", "Mobile", "styles", "DarkBlue", "style.css");

            Assert.Equal(0, Install("2.1.22").ExitCode);
            Assert.False(Directory.Exists(Path.Combine(Mobile, "styles", "DarkBlue")));
            Assert.True(File.Exists(Path.Combine(Mobile, "styles", "darkblue", "style.css")));
        }

        [Fact]
        public void RunsNoActionAtOrBelowTheirVersionsAndFailsWithoutTheStylesFolder()
        {
            var old = Touch("Resources", "Publication", "Html", "a.html");
            var run = Install("2.0.13");
            Assert.Equal(0, run.ExitCode);
            Assert.DoesNotContain("Running", run.Output);
            Assert.True(File.Exists(old));
            Assert.Null(GetValue("ClassesRoot/.p2bp", ""));

            Directory.Delete(Path.Combine(Mobile, "styles"));
            Assert.NotEqual(0, Install("2.1.22").ExitCode);
        }
    }
}
