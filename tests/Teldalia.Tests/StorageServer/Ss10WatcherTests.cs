using Teldalia.Common.Watchdog;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS10: the watchdog reads the storage server's status from Watcher.rem: the server is up
    // and lists what it still waits for (the licence keeps it from loading its cameras).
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
            Assert.Contains("Local system has not been initialized yet", status.StatusMessage);
        }
    }
}
