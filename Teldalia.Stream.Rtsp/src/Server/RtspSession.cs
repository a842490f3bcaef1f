using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Teldalia.Stream.Rtsp.Server
{
    /// <summary>
    /// One RTSP client connection: reads its requests (OPTIONS, DESCRIBE, SETUP, PLAY, PAUSE,
    /// TEARDOWN) and sends the RTP packets of the source it plays interleaved on the same
    /// connection ($, channel, length, packet).
    /// </summary>
    public class RtspSession : IRtpSink
    {
        private readonly RtspServer server;
        private readonly Socket socket;
        private readonly NetworkStream stream;
        private readonly object sendLock = new object();
        private readonly string sessionID = new Random().Next(100000000, int.MaxValue).ToString();
        private RtpSource source;
        private int rtpChannel;
        private bool playing;
        private bool closed;

        public RtspSession(RtspServer server, Socket socket)
        {
            this.server = server;
            this.socket = socket;
            this.stream = new NetworkStream(socket, true);
        }

        public RtpSource Source
        {
            get { return source; }
        }

        public void Start()
        {
            Thread thread = new Thread(ReadProc);
            thread.IsBackground = true;
            thread.Name = "RTSP Session";
            thread.Start();
        }

        public void Close()
        {
            lock (sendLock)
            {
                if (closed)
                    return;
                closed = true;
            }

            ReleaseSource();
            try
            {
                stream.Close();
            }
            catch
            {
            }
            server.OnSessionClosed(this);
        }

        public void SendRtp(byte[] packet)
        {
            if (!playing)
                return;

            byte[] frame = new byte[4 + packet.Length];
            frame[0] = (byte)'$';
            frame[1] = (byte)rtpChannel;
            frame[2] = (byte)(packet.Length >> 8);
            frame[3] = (byte)packet.Length;
            Buffer.BlockCopy(packet, 0, frame, 4, packet.Length);
            Send(frame);
        }

        private void Send(byte[] data)
        {
            lock (sendLock)
            {
                if (closed)
                    return;
                try
                {
                    stream.Write(data, 0, data.Length);
                }
                catch (Exception)
                {
                    playing = false;
                }
            }
        }

        private void ReadProc()
        {
            try
            {
                while (true)
                {
                    Dictionary<string, string> headers;
                    string requestLine = ReadRequest(out headers);
                    if (requestLine == null)
                        break;
                    HandleRequest(requestLine, headers);
                }
            }
            catch (Exception)
            {
                // Connection lost.
            }
            Close();
        }

        /// <summary>
        /// Reads one request; interleaved data the client sends (RTCP) is skipped.
        /// </summary>
        private string ReadRequest(out Dictionary<string, string> headers)
        {
            headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string line;
            do
            {
                int first = stream.ReadByte();
                if (first < 0)
                    return null;
                if (first == '$')
                {
                    stream.ReadByte();
                    int length = (stream.ReadByte() << 8) | stream.ReadByte();
                    for (int n = 0; n < length; n++)
                        stream.ReadByte();
                    line = string.Empty;
                    continue;
                }
                line = ((char)first) + ReadLine();
            }
            while (line.Trim().Length == 0);

            string header;
            while ((header = ReadLine()).Length > 0)
            {
                int colon = header.IndexOf(':');
                if (colon > 0)
                    headers[header.Substring(0, colon).Trim()] = header.Substring(colon + 1).Trim();
            }

            string contentLength;
            if (headers.TryGetValue("Content-Length", out contentLength))
            {
                int length = int.Parse(contentLength, CultureInfo.InvariantCulture);
                for (int n = 0; n < length; n++)
                    stream.ReadByte();
            }
            return line.Trim();
        }

        private string ReadLine()
        {
            StringBuilder sb = new StringBuilder();
            int c;
            while ((c = stream.ReadByte()) >= 0 && c != '\n')
            {
                if (c != '\r')
                    sb.Append((char)c);
            }
            if (c < 0 && sb.Length == 0)
                throw new EndOfStreamException();
            return sb.ToString();
        }

        private void HandleRequest(string requestLine, Dictionary<string, string> headers)
        {
            string[] parts = requestLine.Split(' ');
            string method = parts[0].ToUpperInvariant();
            string url = parts.Length > 1 ? parts[1] : string.Empty;
            string cseq;
            headers.TryGetValue("CSeq", out cseq);

            switch (method)
            {
                case "OPTIONS":
                    Reply(cseq, 200, "OK", "Public: OPTIONS, DESCRIBE, SETUP, PLAY, PAUSE, TEARDOWN\r\n", null);
                    break;

                case "DESCRIBE":
                    if (!AttachSource(url))
                    {
                        Reply(cseq, 404, "Not Found", null, null);
                        break;
                    }
                    source.WaitforFmtp();
                    string address = ((IPEndPoint)socket.LocalEndPoint).Address.ToString();
                    Reply(cseq, 200, "OK", string.Format("Content-Base: {0}/\r\nContent-Type: application/sdp\r\n", url), source.GetSdp(address));
                    break;

                case "SETUP":
                    if (source == null && !AttachSource(url))
                    {
                        Reply(cseq, 404, "Not Found", null, null);
                        break;
                    }
                    string transport;
                    headers.TryGetValue("Transport", out transport);
                    if (transport == null || transport.IndexOf("TCP", StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        // Only RTP over the RTSP connection is served.
                        Reply(cseq, 461, "Unsupported Transport", null, null);
                        break;
                    }
                    rtpChannel = ParseInterleaved(transport);
                    Reply(cseq, 200, "OK", string.Format("Transport: RTP/AVP/TCP;unicast;interleaved={0}-{1}\r\nSession: {2}\r\n",
                        rtpChannel, rtpChannel + 1, sessionID), null);
                    break;

                case "PLAY":
                    if (source == null)
                    {
                        Reply(cseq, 455, "Method Not Valid in This State", null, null);
                        break;
                    }
                    Reply(cseq, 200, "OK", string.Format("Session: {0}\r\nRange: npt=0.000-\r\n", sessionID), null);
                    playing = true;
                    break;

                case "PAUSE":
                    playing = false;
                    Reply(cseq, 200, "OK", string.Format("Session: {0}\r\n", sessionID), null);
                    break;

                case "TEARDOWN":
                    Reply(cseq, 200, "OK", string.Format("Session: {0}\r\n", sessionID), null);
                    Close();
                    break;

                default:
                    Reply(cseq, 501, "Not Implemented", null, null);
                    break;
            }
        }

        /// <summary>
        /// Paths: /live/&lt;device&gt;[?stream=n], /record/&lt;device&gt;?seektime=...,
        /// /channel/&lt;channel&gt;[?stream=n]; a track suffix (/trackID=0) is ignored.
        /// </summary>
        private bool AttachSource(string url)
        {
            if (source != null)
                return true;

            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
                return false;

            string[] segments = uri.AbsolutePath.Trim('/').Split('/');
            int deviceID;
            if (segments.Length < 2 || !int.TryParse(segments[1], out deviceID))
                return false;

            RTSPType mode;
            switch (segments[0].ToLowerInvariant())
            {
                case "live": mode = RTSPType.RTSP_LiveType; break;
                case "record": mode = RTSPType.RTSP_PlaybackType; break;
                case "channel": mode = RTSPType.RTSP_ChannelType; break;
                default: return false;
            }

            Dictionary<string, string> query = ParseQuery(uri.Query);
            string seekTime;
            query.TryGetValue("seektime", out seekTime);
            string streamText;
            int streamNo = 0;
            if (query.TryGetValue("stream", out streamText))
                int.TryParse(streamText, out streamNo);

            RtpSource found = server.FindSource(mode, deviceID, streamNo, seekTime ?? string.Empty);
            if (found == null)
                return false;

            source = found;
            source.AddSink(this);
            return true;
        }

        private void ReleaseSource()
        {
            RtpSource current = source;
            source = null;
            playing = false;
            if (current != null && current.RemoveSink(this) == 0)
            {
                server.OnSourceReleased(current);
            }
        }

        private static Dictionary<string, string> ParseQuery(string query)
        {
            Dictionary<string, string> result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string pair in query.TrimStart('?').Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    result[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1));
            }
            return result;
        }

        private static int ParseInterleaved(string transport)
        {
            foreach (string part in transport.Split(';'))
            {
                string p = part.Trim();
                if (p.StartsWith("interleaved=", StringComparison.OrdinalIgnoreCase))
                {
                    int channel;
                    if (int.TryParse(p.Substring(12).Split('-')[0], out channel))
                        return channel;
                }
            }
            return 0;
        }

        private void Reply(string cseq, int code, string reason, string extraHeaders, string body)
        {
            byte[] content = body == null ? new byte[0] : Encoding.ASCII.GetBytes(body);
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("RTSP/1.0 {0} {1}\r\n", code, reason);
            sb.AppendFormat("CSeq: {0}\r\n", cseq ?? "0");
            sb.Append("Server: Teldalia\r\n");
            if (extraHeaders != null)
                sb.Append(extraHeaders);
            if (content.Length > 0)
                sb.AppendFormat("Content-Length: {0}\r\n", content.Length);
            sb.Append("\r\n");

            byte[] header = Encoding.ASCII.GetBytes(sb.ToString());
            byte[] data = new byte[header.Length + content.Length];
            Buffer.BlockCopy(header, 0, data, 0, header.Length);
            Buffer.BlockCopy(content, 0, data, header.Length, content.Length);
            Send(data);
        }
    }
}
