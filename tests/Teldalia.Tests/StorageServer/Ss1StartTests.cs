using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS1: StorageServer.exe -c starts and publishes the captain service the Media Control Server
    // registers through.
    [Collection("SS")]
    public class Ss1StartTests
    {
        private readonly SsServerFixture ss;

        public Ss1StartTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void ConsoleModeServerAnswersOnCaptainService()
        {
            ISSCaptainService captain = ss.Connect<ISSCaptainService>("CaptainService.rem");

            Assert.True(captain.IsAlive());
            Assert.Equal(1.0, captain.GetVersion());
        }
    }
}
