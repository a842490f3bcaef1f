using System.Net.Sockets;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS2: an IMSP client on loopback logs in, lists cameras and keeps the session alive; a wrong
    // password is refused.
    [Collection("Interop")]
    public class Is2ImspTests
    {
        private readonly McsServerFixture mcs;

        public Is2ImspTests(InteropServerFixture fixture)
        {
            this.mcs = fixture.Mcs;
        }

        [Fact]
        public void LoginListCamerasAndKeepAlive()
        {
            InteropServerProcess.Ensure(mcs);
            using (TcpClient client = new TcpClient(InteropServerProcess.Host, InteropServerProcess.ImspPort))
            {
                NetworkStream net = client.GetStream();
                net.ReadTimeout = 30000;

                string login = InteropServerProcess.Imsp(net, "Login",
                    "<?xml version=\"1.0\"?><LoginInfo><Name>admin</Name><Password></Password><HostType>@test</HostType></LoginInfo>");
                Assert.StartsWith("IMSP/1.0 200", login);
                Assert.Contains("<SessionID>", login);

                string cameras = InteropServerProcess.Imsp(net, "GetCameras", string.Empty);
                Assert.StartsWith("IMSP/1.0 200", cameras);
                Assert.Contains("Cameras", cameras);

                Assert.StartsWith("IMSP/1.0 200", InteropServerProcess.Imsp(net, "KeepAlive", string.Empty));
            }

            using (TcpClient client = new TcpClient(InteropServerProcess.Host, InteropServerProcess.ImspPort))
            {
                NetworkStream net = client.GetStream();
                net.ReadTimeout = 30000;
                string refused = InteropServerProcess.Imsp(net, "Login",
                    "<?xml version=\"1.0\"?><LoginInfo><Name>admin</Name><Password>wrong</Password><HostType>@test</HostType></LoginInfo>");
                Assert.StartsWith("IMSP/1.0 408 InvalidPassword", refused);
            }
        }

        // SetOption without content changes no option and is answered, and the session stays open.
        [Fact]
        public void SetOptionWithoutContentIsAnswered()
        {
            InteropServerProcess.Ensure(mcs);
            using (TcpClient client = new TcpClient(InteropServerProcess.Host, InteropServerProcess.ImspPort))
            {
                NetworkStream net = client.GetStream();
                net.ReadTimeout = 30000;
                Assert.StartsWith("IMSP/1.0 200", InteropServerProcess.Imsp(net, "Login",
                    "<?xml version=\"1.0\"?><LoginInfo><Name>admin</Name><Password></Password><HostType>@test</HostType></LoginInfo>"));

                Assert.StartsWith("IMSP/1.0 200", InteropServerProcess.Imsp(net, "SetOption", string.Empty));
                Assert.StartsWith("IMSP/1.0 200", InteropServerProcess.Imsp(net, "KeepAlive", string.Empty));
            }
        }
    }
}
