using Teldalia.Servers.Common.Interfaces;
using Xunit;

namespace Teldalia.Tests.StorageServer
{
    // SS9: the Media Control Server asks a storage server through its captain service to take
    // over another server's cameras; a server it has no mirrored record of is not taken over.
    [Collection("SS")]
    public class Ss9FailoverTests
    {
        private readonly SsServerFixture ss;

        public Ss9FailoverTests(SsServerFixture ss)
        {
            this.ss = ss;
        }

        [Fact]
        public void UnknownServerIsNotTakenOver()
        {
            ISSCaptainService captain = ss.Connect<ISSCaptainService>("CaptainService.rem");

            Assert.False(captain.StartSSFailover(99));
            Assert.False(captain.StopSSFailover(99));
        }
    }
}
