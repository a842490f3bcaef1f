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

        // Rows the fixture loads beside the sample: a user who may not access the DSI recorder 91,
        // whose GIS marker is kept from him, and the end point logins of that recorder for the
        // Administrators role and for a second user.
        public const string Rows = @"
UPDATE OR INSERT INTO ""Users"" (""UserID"", ""UserName"", ""Password"", ""ActiveDirectoryLogin"", ""DateTimeAdded"", ""IsDeleted"", ""UserKind"", ""LanguageID"")
  VALUES (1281, 'imsp-viewer', 'd41d8cd98f00b204e9800998ecf8427e', 0, CURRENT_TIMESTAMP, 0, 0, 1) MATCHING (""UserID"");
UPDATE OR INSERT INTO ""Users"" (""UserID"", ""UserName"", ""Password"", ""ActiveDirectoryLogin"", ""DateTimeAdded"", ""IsDeleted"", ""UserKind"", ""LanguageID"")
  VALUES (1282, 'imsp-endpoint', 'd41d8cd98f00b204e9800998ecf8427e', 0, CURRENT_TIMESTAMP, 0, 0, 1) MATCHING (""UserID"");
UPDATE OR INSERT INTO ""Markers"" (""MarkerID"", ""DeviceID"", ""Latitude"", ""Longitude"", ""IsDisplayEnabled"", ""CoordinateType"") VALUES (1281, 91, 37.5665, 126.978, 1, 4) MATCHING (""MarkerID"");
UPDATE OR INSERT INTO ""DevicePermissions"" (""DevicePermissionID"", ""DeviceID"", ""RoleID"", ""UserID"", ""PermissionID"", ""PrivLevel"") VALUES (1281, 91, NULL, 1281, 11, 0) MATCHING (""DevicePermissionID"");
UPDATE OR INSERT INTO ""DevicePermissions"" (""DevicePermissionID"", ""DeviceID"", ""RoleID"", ""UserID"", ""PermissionID"", ""PrivLevel"") VALUES (1282, 91, 1, NULL, 21, 1) MATCHING (""DevicePermissionID"");
UPDATE OR INSERT INTO ""DevicePermissions"" (""DevicePermissionID"", ""DeviceID"", ""RoleID"", ""UserID"", ""PermissionID"", ""PrivLevel"") VALUES (1283, 91, NULL, 1282, 21, 1) MATCHING (""DevicePermissionID"");
UPDATE OR INSERT INTO ""DevicePermissionSettings"" (""DevicePermissionSettingID"", ""DevicePermissionID"", ""Attribute"", ""Value"") VALUES (1282, 1282, 'NetworkDevice.LoginID', 'admin-login') MATCHING (""DevicePermissionSettingID"");
UPDATE OR INSERT INTO ""DevicePermissionSettings"" (""DevicePermissionSettingID"", ""DevicePermissionID"", ""Attribute"", ""Value"") VALUES (1283, 1282, 'NetworkDevice.Password', 'admin-password') MATCHING (""DevicePermissionSettingID"");
UPDATE OR INSERT INTO ""DevicePermissionSettings"" (""DevicePermissionSettingID"", ""DevicePermissionID"", ""Attribute"", ""Value"") VALUES (1284, 1283, 'NetworkDevice.LoginID', 'endpoint-login') MATCHING (""DevicePermissionSettingID"");
UPDATE OR INSERT INTO ""DevicePermissionSettings"" (""DevicePermissionSettingID"", ""DevicePermissionID"", ""Attribute"", ""Value"") VALUES (1285, 1283, 'NetworkDevice.Password', 'endpoint-password') MATCHING (""DevicePermissionSettingID"");
COMMIT;
";

        // The marker of a device is listed only to a user who may access the device, with its
        // coordinate type (WGS84), and a device's end point login is the caller's own, else his role's.
        [Fact]
        public void MarkersAndEndPointLoginFollowTheCallersRights()
        {
            InteropServerProcess.Ensure(mcs);
            string markers = Request("admin", "GetMarkers", string.Empty);
            Assert.Contains("DSI Recorder 91", markers);
            Assert.Contains("<CoordinateType>4</CoordinateType>", markers);
            Assert.DoesNotContain("DSI Recorder 91", Request("imsp-viewer", "GetMarkers", string.Empty));

            const string target = "<?xml version=\"1.0\"?><TargetDevice><DeviceID>91</DeviceID><Address>127.0.0.1</Address></TargetDevice>";
            string device = Request("imsp-endpoint", "GetIPDevice", target);
            Assert.Contains("endpoint-login", device);
            Assert.DoesNotContain("admin-login", device);
            device = Request("admin", "GetIPDevice", target);
            Assert.Contains("admin-login", device);
            Assert.DoesNotContain("endpoint-login", device);
        }

        // Logs in as the user (empty password) and returns the reply to the command.
        private static string Request(string user, string command, string content)
        {
            using (TcpClient client = new TcpClient(InteropServerProcess.Host, InteropServerProcess.ImspPort))
            {
                NetworkStream net = client.GetStream();
                net.ReadTimeout = 30000;
                Assert.StartsWith("IMSP/1.0 200", InteropServerProcess.Imsp(net, "Login",
                    "<?xml version=\"1.0\"?><LoginInfo><Name>" + user + "</Name><Password></Password><HostType>@test</HostType></LoginInfo>"));
                string reply = InteropServerProcess.Imsp(net, command, content);
                Assert.StartsWith("IMSP/1.0 200", reply);
                return reply;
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
