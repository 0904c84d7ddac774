using System.IO;
using System.Linq;
using Garnevo.Statistics.Discovery;
using Xunit;

namespace Publisher2.Tests
{
    [Collection("Discoverer")]
    public class StatisticsDiscoveryTests
    {
        [Fact]
        public void ChoosesServersFromFreshCache()
        {
            // A cache younger than 12 hours is read without asking the discovery server.
            File.WriteAllText(Path.Combine(Path.GetTempPath(), "CachedStatisticsServers.xml"),
                "<StatisticsConfiguration xmlns=\"urn:any\">" +
                "<Servers><Server Name=\"a\"><Endpoint Type=\"http\">http://127.0.0.1:1/a</Endpoint></Server>" +
                "<Server Name=\"b\"><Endpoint Type=\"http\">http://127.0.0.1:1/b</Endpoint></Server>" +
                "<Server Name=\"c\"><Endpoint Type=\"http\">http://127.0.0.1:1/c</Endpoint></Server></Servers>" +
                "<Rules><AllOf><Server Name=\"a\" /><AnyOf><Server Name=\"b\" /><Server Name=\"c\" /></AnyOf></AllOf></Rules>" +
                "</StatisticsConfiguration>");
            Discoverer.ReloadConfiguration();

            for (int i = 0; i < 10; i++)
            {
                var chosen = Discoverer.ChooseServers().Select(s => s.Name).ToList();
                Assert.Equal(2, chosen.Count);
                Assert.Equal("a", chosen[0]);
                Assert.Contains(chosen[1], new[] { "b", "c" });
            }
            Assert.Equal("http://127.0.0.1:1/a", Discoverer.Configuration.ServersDicitonary["a"].Endpoints[0].Url);
        }
    }
}
