using System.Net.Sockets;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS8: the backup sub system's export server listens on TCP 8736.
    [Collection("SS")]
    public class Ss8ExportServerTests
    {
        private readonly SsServerFixture ss;

        public Ss8ExportServerTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void ExportServerAcceptsConnections()
        {
            using (var client = new TcpClient())
            {
                client.Connect(SsServerFixture.Host, 8736);

                Assert.True(client.Connected);
            }
        }
    }
}
