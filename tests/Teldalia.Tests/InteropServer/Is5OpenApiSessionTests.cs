using System.Net.Sockets;
using System.Text.RegularExpressions;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS5: an OpenAPI client logs in (master session), then joins a live stream session on a
    // second connection (LoginSession) and gets its stream session.
    [Collection("Interop")]
    public class Is5OpenApiSessionTests
    {
        private readonly McsServerFixture mcs;

        public Is5OpenApiSessionTests(InteropServerFixture fixture)
        {
            this.mcs = fixture.Mcs;
        }

        [Fact]
        public void LiveStreamSessionJoinsTheMasterSession()
        {
            InteropServerProcess.Ensure(mcs);
            using (TcpClient master = new TcpClient(InteropServerProcess.Host, InteropServerProcess.ImspPort))
            using (TcpClient live = new TcpClient(InteropServerProcess.Host, InteropServerProcess.ImspPort))
            {
                NetworkStream net = master.GetStream();
                net.ReadTimeout = 30000;
                string login = InteropServerProcess.Imsp(net, "Login",
                    "<?xml version=\"1.0\"?><LoginInfo><Name>admin</Name><Password></Password><HostType>@test</HostType></LoginInfo>");
                string masterID = Regex.Match(login, "<SessionID>([^<]+)</SessionID>").Groups[1].Value;
                Assert.NotEqual(string.Empty, masterID);

                NetworkStream liveNet = live.GetStream();
                liveNet.ReadTimeout = 30000;
                string joined = InteropServerProcess.Imsp(liveNet, "LoginSession",
                    "<?xml version=\"1.0\"?><ChildSessionInfo><MasterSessionID>" + masterID + "</MasterSessionID><SessionType>LiveSession</SessionType></ChildSessionInfo>");
                Assert.StartsWith("IMSP/1.0 200", joined);
                Assert.Contains("<SessionID>" + masterID + "</SessionID>", joined);
                Assert.Contains("<StreamSessionID>", joined);
            }
        }
    }
}
