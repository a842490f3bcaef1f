using Teldalia.Common.Watchdog;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS9: the watchdog reads the server's status from Watcher.rem.
    [Collection("MCS")]
    public class Mcs9WatcherTests
    {
        private readonly McsServerFixture mcs;

        public Mcs9WatcherTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        [Fact]
        public void WatcherReportsEveryServiceOk()
        {
            IMonitorProxy watcher = mcs.Connect<IMonitorProxy>("Watcher.rem");

            ProcessStatusInfo status = watcher.GetServiceStatus();

            Assert.Equal(ProcessStatus.OK, status.Status);
            Assert.Contains("Data Service Status OK", status.StatusMessage);
        }
    }
}
