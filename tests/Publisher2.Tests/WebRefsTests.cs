using System.Net;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using Garnevo.Utilities.WebRefs.Licensing;
using Stubs.LicenseServer;
using Xunit;

namespace Publisher2.Tests
{
    public class WebRefsTests
    {
        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        [Fact]
        public void LicensingClientIsRefusedByTheLicenceServer()
        {
            using (var server = new LicensingServer(FreePort()))
            {
                var client = new Garnevo.Utilities.WebRefs.Licensing.Licensing { Url = server.Url };

                var refusal = Assert.ThrowsAny<SoapException>(() => client.GetLicenses(new AccessToken()));
                Assert.Equal(LicensingServer.RefusalMessage, refusal.Message);
                Assert.ThrowsAny<SoapException>(() => client.ClientLogin(new ClientLoginRequest()));
            }
        }
    }
}
