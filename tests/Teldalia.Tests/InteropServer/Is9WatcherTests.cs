using Teldalia.Common.Generic;
using Teldalia.Common.Watchdog;
using Teldalia.Servers.Common.Interfaces;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS9: the watchdog's view of the Interop Server: Watcher.rem reports its status and the
    // device health data of its health-check manager.
    [Collection("Interop")]
    public class Is9WatcherTests
    {
        private readonly McsServerFixture mcs;

        public Is9WatcherTests(InteropServerFixture fixture)
        {
            this.mcs = fixture.Mcs;
        }

        [Fact]
        public void WatcherReportsStatusAndHealthData()
        {
            InteropServerProcess.Ensure(mcs);
            IMonitorProxy watcher = Remoting.ActivateRemotedService<IMonitorProxy>(
                InteropServerProcess.Host, InteropServerProcess.RemotingPort, "Watcher.rem");

            Assert.Equal(ProcessStatus.OK, watcher.GetServiceStatus().Status);
            Assert.NotNull(watcher.GetHealthData(string.Empty));
        }
    }
}
