using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS2: the Media Control Server registers the storage server through its captain service
    // (RegisterGatewayBRANELOR); the storage server connects back, mirrors the configuration and
    // finds its own record (Servers row 2 of the sample) in it. The licence library refuses the
    // server, so it stays disabled and loads no camera at start.
    [Collection("SS")]
    public class Ss2RegistrationTests
    {
        private readonly SsServerFixture ss;

        public Ss2RegistrationTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void MediaControlServerRegistersTheStorageServer()
        {
            Assert.True(ss.IsRegistered(), ss.Output);

            string status = ss.Connect<ISSMonitorProxy>("Watcher.rem").GetServiceStatus().StatusMessage;
            Assert.DoesNotContain("An entry for this Storage Server was not found in the database", status);
            Assert.Contains("The Storage Server is disabled. You may need to register a license", status);
        }
    }
}
