using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Teldalia.Stream.Rtsp
{
    /// <summary>
    /// One video source of the RTSP server. It takes encoded frames (H.264 Annex B or MPEG-4
    /// part 2 elementary stream) through Instance_OnStream, learns the codec set-up from the first
    /// key frame (the SDP fmtp), and sends each frame as RTP packets to the clients that play it.
    /// </summary>
    public class RtpSource
    {
        private const int MaxPayload = 1400;
        private const int PayloadType = 96;

        private readonly Guid id = Guid.NewGuid();
        private readonly uint ssrc = (uint)new Random().Next();
        private readonly List<IRtpSink> sinks = new List<IRtpSink>();
        private readonly ManualResetEvent fmtpEvent = new ManualResetEvent(false);
        private readonly Stopwatch clock = new Stopwatch();
        private ushort sequence;
        private bool started;
        private bool isH264;
        private byte[] sps;
        private byte[] pps;
        private byte[] mpeg4Config;

        protected RtpSource(int deviceID, int streamNo, string name)
        {
            DeviceID = deviceID;
            StreamNo = streamNo;
            Name = name;
        }

        public Guid Id
        {
            get { return id; }
        }

        public int DeviceID { get; private set; }

        public int StreamNo { get; private set; }

        /// <summary>
        /// Live streams carry their stream index, search streams the key of their search URL.
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Video session of the frames this source takes; 0 for live video.
        /// </summary>
        public int SessionID { get; set; }

        /// <summary>
        /// Number of RTSP clients playing the source.
        /// </summary>
        public int ReferanceCount
        {
            get { lock (sinks) { return sinks.Count; } }
        }

        public void Start()
        {
            clock.Start();
            started = true;
        }

        public void Stop()
        {
            started = false;
            clock.Stop();
        }

        /// <summary>
        /// Waits (at most 5 seconds) until the first key frame told the codec set-up.
        /// </summary>
        public bool WaitforFmtp()
        {
            return fmtpEvent.WaitOne(5000);
        }

        public bool HasFmtp
        {
            get { return fmtpEvent.WaitOne(0); }
        }

        internal void AddSink(IRtpSink sink)
        {
            lock (sinks) { sinks.Add(sink); }
        }

        /// <summary>
        /// Returns the number of clients left.
        /// </summary>
        internal int RemoveSink(IRtpSink sink)
        {
            lock (sinks)
            {
                sinks.Remove(sink);
                return sinks.Count;
            }
        }

        internal List<IRtpSink> GetSinks()
        {
            lock (sinks) { return new List<IRtpSink>(sinks); }
        }

        /// <summary>
        /// The SDP that DESCRIBE answers with; the session address is the server's.
        /// </summary>
        public string GetSdp(string address)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("v=0\r\n");
            sb.AppendFormat("o=- {0} 1 IN IP4 {1}\r\n", ssrc, address);
            sb.Append("s=Teldalia\r\n");
            sb.AppendFormat("c=IN IP4 {0}\r\n", address);
            sb.Append("t=0 0\r\n");
            sb.Append("a=control:*\r\n");
            sb.AppendFormat("m=video 0 RTP/AVP {0}\r\n", PayloadType);
            if (isH264)
            {
                sb.AppendFormat("a=rtpmap:{0} H264/90000\r\n", PayloadType);
                sb.AppendFormat("a=fmtp:{0} packetization-mode=1", PayloadType);
                if (sps != null && pps != null)
                    sb.AppendFormat(";sprop-parameter-sets={0},{1}", Convert.ToBase64String(sps), Convert.ToBase64String(pps));
                sb.Append("\r\n");
            }
            else
            {
                sb.AppendFormat("a=rtpmap:{0} MP4V-ES/90000\r\n", PayloadType);
                sb.AppendFormat("a=fmtp:{0} profile-level-id=1", PayloadType);
                if (mpeg4Config != null)
                    sb.AppendFormat(";config={0}", BitConverter.ToString(mpeg4Config).Replace("-", ""));
                sb.Append("\r\n");
            }
            sb.Append("a=control:trackID=0\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// Frame callback of the video system: frames of other sessions, devices or streams are
        /// not this source's.
        /// </summary>
        public void Instance_OnStream(int SessionID, int DeviceID, int streamNo, int Width, int Height, string StreamTime,
            int StreamType, int StreamSize, IntPtr StreamData, bool KeyFrame)
        {
            if (!started || SessionID != this.SessionID || DeviceID != this.DeviceID || streamNo != this.StreamNo)
                return;
            if (StreamData == IntPtr.Zero || StreamSize <= 0)
                return;

            byte[] frame = new byte[StreamSize];
            Marshal.Copy(StreamData, frame, 0, StreamSize);
            SendFrame(frame);
        }

        private void SendFrame(byte[] frame)
        {
            List<int[]> nals = FindNalUnits(frame);
            if (!HasFmtp)
            {
                LearnFmtp(frame, nals);
            }

            uint timestamp = (uint)(clock.ElapsedMilliseconds * 90);
            List<byte[]> packets = new List<byte[]>();
            if (isH264)
            {
                for (int n = 0; n < nals.Count; n++)
                {
                    PacketizeNal(frame, nals[n][0], nals[n][1], n == nals.Count - 1, timestamp, packets);
                }
            }
            else
            {
                for (int offset = 0; offset < frame.Length; offset += MaxPayload)
                {
                    int length = Math.Min(MaxPayload, frame.Length - offset);
                    packets.Add(MakePacket(frame, offset, length, null, offset + length == frame.Length, timestamp));
                }
            }

            foreach (IRtpSink sink in GetSinks())
            {
                foreach (byte[] packet in packets)
                {
                    sink.SendRtp(packet);
                }
            }
        }

        private void LearnFmtp(byte[] frame, List<int[]> nals)
        {
            foreach (int[] nal in nals)
            {
                int type = frame[nal[0]] & 0x1F;
                if (type == 7)
                {
                    isH264 = true;
                    sps = Slice(frame, nal[0], nal[1]);
                }
                else if (type == 8 && isH264)
                {
                    pps = Slice(frame, nal[0], nal[1]);
                }
            }

            if (isH264)
            {
                if (sps != null && pps != null)
                    fmtpEvent.Set();
                return;
            }

            // MPEG-4 part 2: the configuration is everything before the first VOP (00 00 01 B6).
            int vop = IndexOfStartCode(frame, 0xB6);
            if (vop > 0)
            {
                mpeg4Config = Slice(frame, 0, vop);
                fmtpEvent.Set();
            }
        }

        private void PacketizeNal(byte[] frame, int start, int length, bool lastOfFrame, uint timestamp, List<byte[]> packets)
        {
            if (length <= MaxPayload)
            {
                packets.Add(MakePacket(frame, start, length, null, lastOfFrame, timestamp));
                return;
            }

            // FU-A (RFC 6184): the NAL header is split into the FU indicator and FU header.
            byte header = frame[start];
            byte indicator = (byte)((header & 0xE0) | 28);
            int offset = start + 1;
            int end = start + length;
            bool first = true;
            while (offset < end)
            {
                int chunk = Math.Min(MaxPayload - 2, end - offset);
                bool last = offset + chunk == end;
                byte fuHeader = (byte)((header & 0x1F) | (first ? 0x80 : 0) | (last ? 0x40 : 0));
                packets.Add(MakePacket(frame, offset, chunk, new byte[] { indicator, fuHeader }, last && lastOfFrame, timestamp));
                offset += chunk;
                first = false;
            }
        }

        private byte[] MakePacket(byte[] data, int offset, int length, byte[] prefix, bool marker, uint timestamp)
        {
            int prefixLength = prefix == null ? 0 : prefix.Length;
            byte[] packet = new byte[12 + prefixLength + length];
            ushort seq;
            lock (sinks) { seq = sequence++; }
            packet[0] = 0x80;
            packet[1] = (byte)((marker ? 0x80 : 0) | PayloadType);
            packet[2] = (byte)(seq >> 8);
            packet[3] = (byte)seq;
            packet[4] = (byte)(timestamp >> 24);
            packet[5] = (byte)(timestamp >> 16);
            packet[6] = (byte)(timestamp >> 8);
            packet[7] = (byte)timestamp;
            packet[8] = (byte)(ssrc >> 24);
            packet[9] = (byte)(ssrc >> 16);
            packet[10] = (byte)(ssrc >> 8);
            packet[11] = (byte)ssrc;
            if (prefixLength > 0)
                Buffer.BlockCopy(prefix, 0, packet, 12, prefixLength);
            Buffer.BlockCopy(data, offset, packet, 12 + prefixLength, length);
            return packet;
        }

        /// <summary>
        /// NAL units of an Annex B frame as {start, length} without start codes; a frame without
        /// start codes is one unit.
        /// </summary>
        private static List<int[]> FindNalUnits(byte[] frame)
        {
            List<int[]> result = new List<int[]>();
            int n = 0;
            int start = -1;
            while (n + 2 < frame.Length)
            {
                if (frame[n] == 0 && frame[n + 1] == 0 && frame[n + 2] == 1)
                {
                    if (start >= 0)
                    {
                        int end = n;
                        if (end > start && frame[end - 1] == 0) end--;
                        result.Add(new int[] { start, end - start });
                    }
                    n += 3;
                    start = n;
                }
                else
                {
                    n++;
                }
            }
            if (start < 0)
                result.Add(new int[] { 0, frame.Length });
            else if (start < frame.Length)
                result.Add(new int[] { start, frame.Length - start });
            return result;
        }

        private static int IndexOfStartCode(byte[] frame, byte code)
        {
            for (int n = 0; n + 3 < frame.Length; n++)
            {
                if (frame[n] == 0 && frame[n + 1] == 0 && frame[n + 2] == 1 && frame[n + 3] == code)
                    return n;
            }
            return -1;
        }

        private static byte[] Slice(byte[] data, int start, int length)
        {
            byte[] result = new byte[length];
            Buffer.BlockCopy(data, start, result, 0, length);
            return result;
        }
    }

    /// <summary>
    /// A client that RTP packets of a source go to.
    /// </summary>
    internal interface IRtpSink
    {
        void SendRtp(byte[] packet);
    }
}
