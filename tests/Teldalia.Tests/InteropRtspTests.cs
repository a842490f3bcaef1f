using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using Teldalia.Stream.Rtsp;
using Teldalia.Stream.Rtsp.Streams;
using Xunit;

namespace Teldalia.Tests
{
    // IS4: the Interop Server's RTSP server re-streams a live source to an RTSP client on
    // loopback (DESCRIBE, SETUP over TCP, PLAY, RTP, TEARDOWN), as RTSPServerManager uses it.
    public class InteropRtspTests
    {
        private static readonly byte[] KeyFrame =
        {
            0, 0, 0, 1, 0x67, 0x42, 0x00, 0x1E,   // SPS
            0, 0, 0, 1, 0x68, 0xCE, 0x3C, 0x80,   // PPS
            0, 0, 0, 1, 0x65, 0x88, 0x84, 0x21,   // IDR slice
        };

        [Fact]
        public void LiveSourceIsDescribedSetUpAndPlayedOverTcp()
        {
            RtspServer server = new RtspServer();
            int closedDevice = 0;
            server.RtspStreamClose += (sender, session, device, stream) => closedDevice = device;
            server.Start(0);
            try
            {
                DataStream source = new DataStream(5, 0, "0", "admin", "admin", AuthenticationType.None);
                server.AddStream(source);
                source.Start();
                Feed(source);

                using (TcpClient client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, server.Port);
                    NetworkStream net = client.GetStream();
                    net.ReadTimeout = 5000;
                    string url = string.Format("rtsp://127.0.0.1:{0}/live/5", server.Port);

                    string describe = Request(net, "DESCRIBE " + url + " RTSP/1.0\r\nCSeq: 1\r\n\r\n");
                    Assert.StartsWith("RTSP/1.0 200", describe);
                    Assert.Contains("a=rtpmap:96 H264/90000", describe);
                    Assert.Contains("sprop-parameter-sets=Z0IAHg==,aM48gA==", describe);

                    string setup = Request(net, "SETUP " + url + "/trackID=0 RTSP/1.0\r\nCSeq: 2\r\nTransport: RTP/AVP/TCP;unicast;interleaved=0-1\r\n\r\n");
                    Assert.StartsWith("RTSP/1.0 200", setup);
                    Assert.Contains("interleaved=0-1", setup);

                    Assert.StartsWith("RTSP/1.0 200", Request(net, "PLAY " + url + " RTSP/1.0\r\nCSeq: 3\r\n\r\n"));
                    Assert.Equal(1, source.ReferanceCount);

                    Feed(source);
                    Assert.Equal('$', (char)net.ReadByte());
                    Assert.Equal(0, net.ReadByte());
                    int length = (net.ReadByte() << 8) | net.ReadByte();
                    byte[] rtp = new byte[length];
                    for (int read = 0; read < length; )
                        read += net.Read(rtp, read, length - read);
                    Assert.Equal(0x80, rtp[0]);
                    Assert.Equal(96, rtp[1] & 0x7F);
                    Assert.Equal(0x67, rtp[12]);

                    Request(net, "TEARDOWN " + url + " RTSP/1.0\r\nCSeq: 4\r\n\r\n", true);
                }

                for (int n = 0; n < 50 && closedDevice == 0; n++)
                    System.Threading.Thread.Sleep(100);
                Assert.Equal(5, closedDevice);
            }
            finally
            {
                server.Stop();
            }
        }

        private static void Feed(RtpSource source)
        {
            IntPtr data = Marshal.AllocHGlobal(KeyFrame.Length);
            try
            {
                Marshal.Copy(KeyFrame, 0, data, KeyFrame.Length);
                source.Instance_OnStream(0, 5, 0, 352, 288, "20260101000000000", 0, KeyFrame.Length, data, true);
            }
            finally
            {
                Marshal.FreeHGlobal(data);
            }
        }

        /// <summary>
        /// Sends a request and reads the reply up to its end (RTP packets before it are skipped).
        /// </summary>
        private static string Request(NetworkStream net, string request, bool tolerateClose = false)
        {
            byte[] data = Encoding.ASCII.GetBytes(request);
            net.Write(data, 0, data.Length);

            StringBuilder sb = new StringBuilder();
            int contentLength = 0;
            while (true)
            {
                int c = net.ReadByte();
                if (c < 0)
                {
                    if (tolerateClose) return sb.ToString();
                    throw new EndOfStreamException();
                }
                if (c == '$' && sb.Length == 0)
                {
                    net.ReadByte();
                    int length = (net.ReadByte() << 8) | net.ReadByte();
                    for (int n = 0; n < length; n++) net.ReadByte();
                    continue;
                }
                sb.Append((char)c);
                string text = sb.ToString();
                if (text.EndsWith("\r\n\r\n"))
                {
                    int at = text.IndexOf("Content-Length: ");
                    if (at >= 0)
                        contentLength = int.Parse(text.Substring(at + 16, text.IndexOf('\r', at) - at - 16));
                    for (int n = 0; n < contentLength; n++) sb.Append((char)net.ReadByte());
                    return sb.ToString();
                }
            }
        }
    }
}
