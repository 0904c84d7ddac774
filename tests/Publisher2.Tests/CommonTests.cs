using System.IO;
using System.Linq;
using Common;
using Xunit;

namespace Publisher2.Tests
{
    public class CommonTests
    {
        [Fact]
        public void ResourcesUpdateConfigRoundTripsAndPicksVersionToWrite()
        {
            var store = Path.Combine(ExeRunner.NewFolder(), "store.xml");
            var config = new ResourcesUpdateConfig();
            config.AddUpdateInfo(new ResourceUpdateEntry("res/a.dll", "1.2.3.7"));
            ResourcesUpdateConfig.Save(config, store);

            var loaded = ResourcesUpdateConfig.Load(store);
            Assert.Equal("res/a.dll", loaded.Infos.Single().VersionLibraryRelativePath);
            // Same main parts (Major.Minor), another build: the stored version one revision lower, so the updater rebuilds it.
            Assert.Equal("1.2.3.6", loaded.GetVersionToWrite(new ResourceUpdateEntry("res/a.dll", "1.2.4.9")));
            // A new library or another minor version: the new version with the highest revision.
            Assert.Equal("1.3.3.65535", loaded.GetVersionToWrite(new ResourceUpdateEntry("res/a.dll", "1.3.3.0")));
            Assert.Equal("2.0.0.65535", loaded.GetVersionToWrite(new ResourceUpdateEntry("res/b.dll", "2.0.0.0")));
        }

        [Fact]
        public void AssemblyInfoAnalyzerReadsAndRewritesAttributes()
        {
            var file = Path.Combine(ExeRunner.NewFolder(), "AssemblyInfo.cs");
            File.WriteAllText(file, "using System.Reflection;\n[assembly: AssemblyVersion(\"1.0.0.0\")]\n");
            var analyzer = new AssemblyInfoAnalyzer(file);

            Assert.Equal("\"1.0.0.0\"", analyzer.GetTokenContent(AssemblyInfoAnalyzer.AssemblyVersionToken));
            analyzer.AddToken(AssemblyInfoAnalyzer.AssemblyVersionToken, "\"2.1.0.0\"");
            analyzer.AddToken("AssemblyTitle", "\"Tool\"");

            Assert.Equal("\"2.1.0.0\"", analyzer.GetTokenContent(AssemblyInfoAnalyzer.AssemblyVersionToken));
            Assert.Contains("[assembly: AssemblyTitle(\"Tool\")]", File.ReadAllText(file));
            Assert.Throws<System.Exception>(() => analyzer.GetTokenContent("AssemblyCompany"));
        }
    }
}
