using Teldalia.Common.Interfaces;
using Teldalia.Common.Watchdog;
using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.MediaControlServer
{
    // MCS1: MediaControlServer.exe -c starts and serves its remote services on loopback.
    [Collection("MCS")]
    public class Mcs1StartTests
    {
        private readonly McsServerFixture mcs;

        public Mcs1StartTests(McsServerFixture mcs)
        {
            this.mcs = mcs;
        }

        [Fact]
        public void ConsoleModeServesEveryRemoteService()
        {
            Assert.True(mcs.Connect<IBranelorDataService>("DataService.rem").IsAlive());
            Assert.True(mcs.Connect<ISecurityService>("SecurityService.rem").IsAlive());
            Assert.True(mcs.Connect<IBranelorEventService>("BranelorEventService.rem").IsAlive());
            Assert.True(mcs.Connect<IMCSVideoService>("BRANELORVideoService.rem").IsAlive());
            Assert.True(mcs.Connect<IBranelorCaptainService>("CaptainService.rem").IsAlive());
            Assert.True(mcs.Connect<IMonitorProxy>("Watcher.rem").IsAlive());
        }
    }
}
