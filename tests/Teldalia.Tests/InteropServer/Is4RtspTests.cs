using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem;
using Teldalia.Tests.MediaControlServer;
using Xunit;

namespace Teldalia.Tests.InteropServer
{
    // IS4: an RTSP client asks the Interop Server for a device's live stream on its RTSP port (the
    // system's default, 554), which RTSPServerManager opens once the server connects with
    // SmartPolice on: the manager makes the stream on request (AddStreamLive), the client
    // describes, sets up and plays it, and when the client leaves the manager drops it, so the
    // next request gets a new stream (another SDP origin). No storage server streams here, so no
    // frame follows PLAY.
    [Collection("Interop")]
    public class Is4RtspTests
    {
        private const int RtspPort = 554;
        private readonly McsServerFixture mcs;

        public Is4RtspTests(InteropServerFixture fixture)
        {
            this.mcs = fixture.Mcs;
        }

        [Fact]
        public void LiveStreamIsMadeOnRequestAndDroppedWhenTheClientLeaves()
        {
            InteropServerProcess.Ensure(mcs);
            string first = PlayAndLeave();
            string second = PlayAndLeave();
            Assert.NotEqual(first, second);
        }

        // An RTSP client asks for device 90's recording from a time (/record/90?seektime=...),
        // which brings no end time: the manager searches around that time and makes the stream.
        [Fact]
        public void PlaybackStreamIsMadeForASeekTimeWithoutAnEndTime()
        {
            InteropServerProcess.Ensure(mcs);
            using (TcpClient client = new TcpClient(InteropServerProcess.Host, RtspPort))
            {
                NetworkStream net = client.GetStream();
                net.ReadTimeout = 30000;
                string url = "rtsp://127.0.0.1/record/90?seektime=" + DateTime.UtcNow.AddHours(-1).ToString(SmartPolice.TypeDateUTC());
                string describe = Request(net, "DESCRIBE " + url + " RTSP/1.0\r\nCSeq: 1\r\n\r\n");
                Assert.StartsWith("RTSP/1.0 200", describe);
                Assert.StartsWith("RTSP/1.0 200", Request(net, "TEARDOWN " + url + " RTSP/1.0\r\nCSeq: 2\r\n\r\n"));
            }
        }

        // Two RTSP clients share device 90's transcoded stream: the first opens it (the count
        // before it is 0), and it stays counted while the second still watches after the first
        // has left.
        [Fact]
        public void TranscodedStreamStaysCountedWhileASecondClientWatches()
        {
            VideoManagerBase.DeviceInfo info = new VideoManagerBase.DeviceInfo(new Device { DeviceID = 90 });
            Assert.Equal(0, info.IncreaseTransCodingCount(0, 1));
            info.IncreaseTransCodingCount(0, 1);
            info.DecreaseTransCodingCount(0, 1);
            Assert.Equal(1, info.GetTransCodingReferenceCount(0, 1));
        }

        // Describes, sets up and plays device 90's live stream, tears it down, waits until the
        // server closes the connection and returns the SDP origin line of the stream.
        private static string PlayAndLeave()
        {
            using (TcpClient client = new TcpClient(InteropServerProcess.Host, RtspPort))
            {
                NetworkStream net = client.GetStream();
                net.ReadTimeout = 30000;
                string url = "rtsp://127.0.0.1/live/90";
                string describe = Request(net, "DESCRIBE " + url + " RTSP/1.0\r\nCSeq: 1\r\n\r\n");
                Assert.StartsWith("RTSP/1.0 200", describe);
                Assert.Contains("m=video 0 RTP/AVP 96", describe);
                Assert.StartsWith("RTSP/1.0 200", Request(net, "SETUP " + url + "/trackID=0 RTSP/1.0\r\nCSeq: 2\r\nTransport: RTP/AVP/TCP;unicast;interleaved=0-1\r\n\r\n"));
                Assert.StartsWith("RTSP/1.0 200", Request(net, "PLAY " + url + " RTSP/1.0\r\nCSeq: 3\r\n\r\n"));
                Assert.StartsWith("RTSP/1.0 200", Request(net, "TEARDOWN " + url + " RTSP/1.0\r\nCSeq: 4\r\n\r\n"));
                while (net.ReadByte() >= 0)
                {
                }
                return Regex.Match(describe, "o=[^\r]*").Value;
            }
        }

        // Sends a request and reads its reply with the content it announces.
        private static string Request(NetworkStream net, string request)
        {
            byte[] data = Encoding.ASCII.GetBytes(request);
            net.Write(data, 0, data.Length);
            StringBuilder reply = new StringBuilder();
            while (!reply.ToString().EndsWith("\r\n\r\n"))
            {
                int c = net.ReadByte();
                if (c < 0)
                    throw new EndOfStreamException(reply.ToString());
                reply.Append((char)c);
            }
            Match length = Regex.Match(reply.ToString(), "Content-Length: (\\d+)");
            for (int n = length.Success ? int.Parse(length.Groups[1].Value) : 0; n > 0; n--)
                reply.Append((char)net.ReadByte());
            return reply.ToString();
        }
    }
}
