using Teldalia.Common.Watchdog;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS10: the watchdog reads the storage server's status from Watcher.rem. Until a Media
    // Control Server has registered it, the server reports that its record is not known yet.
    [Collection("SS")]
    public class Ss10WatcherTests
    {
        private readonly SsServerFixture ss;

        public Ss10WatcherTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void WatcherReportsStatusOfTheServer()
        {
            ISSMonitorProxy watcher = ss.Connect<ISSMonitorProxy>("Watcher.rem");

            ProcessStatusInfo status = watcher.GetServiceStatus();

            Assert.Equal(ProcessStatus.OK, status.Status);
            Assert.Contains("An entry for this Storage Server was not found in the database", status.StatusMessage);
        }
    }
}
