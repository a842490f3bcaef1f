using Teldalia.Common.Interfaces;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS1: InteropServer.exe -c starts beside the Media Control Server, serves CaptainService.rem,
    // registers with the gateway and opens its IMSP port.
    [Collection("Interop")]
    public class Is1StartTests
    {
        private readonly McsServerFixture mcs;

        public Is1StartTests(InteropServerFixture fixture)
        {
            this.mcs = fixture.Mcs;
        }

        [Fact]
        public void ConsoleModeRegistersAndListens()
        {
            InteropServerProcess.Ensure(mcs);
            Assert.True(Teldalia.Common.Generic.Remoting.ActivateRemotedService<Teldalia.Servers.Common.Interfaces.IServerConnectionService>(
                InteropServerProcess.Host, InteropServerProcess.RemotingPort, "CaptainService.rem").IsAlive());
        }
    }
}
