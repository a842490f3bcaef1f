using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Teldalia.Stream.Rtsp.Server;

namespace Teldalia.Stream.Rtsp
{
    /// <summary>
    /// RTSP server for re-streaming: clients DESCRIBE, SETUP (RTP over the RTSP connection) and
    /// PLAY the sources added to it, or that its owner makes on request (RtspStreamRequest).
    /// </summary>
    public class RtspServer
    {
        /// <summary>
        /// Asks the owner for the source of a URL the server does not hold; mode is an RTSPType.
        /// Returns null when there is none.
        /// </summary>
        public delegate RtpSource RtspStreamRequestHandler(object sender, int device_id, int streamNo, int mode, Guid id, string seektime);

        /// <summary>
        /// Tells the owner that the last client of a source left.
        /// </summary>
        public delegate void RtspStreamCloseHandler(object sender, int session_id, int device_id, int stream_no);

        public event RtspStreamRequestHandler RtspStreamRequest;
        public event RtspStreamCloseHandler RtspStreamClose;

        private readonly Dictionary<Guid, RtpSource> sources = new Dictionary<Guid, RtpSource>();
        private readonly List<RtspSession> sessions = new List<RtspSession>();
        private TcpListener listener;
        private Thread acceptThread;

        public int Port
        {
            get { return listener == null ? 0 : ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        public void Start(int port)
        {
            if (listener != null)
                return;

            listener = new TcpListener(IPAddress.Any, port);
            listener.Start();
            acceptThread = new Thread(AcceptProc);
            acceptThread.IsBackground = true;
            acceptThread.Name = "RTSP Server";
            acceptThread.Start(listener);
        }

        public void Stop()
        {
            if (listener == null)
                return;

            listener.Stop();
            listener = null;
            foreach (RtspSession session in GetSessions())
            {
                session.Close();
            }
        }

        public void AddStream(RtpSource source)
        {
            lock (sources)
            {
                sources[source.Id] = source;
            }
        }

        public RtpSource GetStream(Guid id)
        {
            lock (sources)
            {
                RtpSource source;
                sources.TryGetValue(id, out source);
                return source;
            }
        }

        /// <summary>
        /// With no seek time, the live source of the device; else the search source named by it.
        /// </summary>
        public RtpSource GetStream(int deviceID, string seekTime)
        {
            lock (sources)
            {
                foreach (RtpSource source in sources.Values)
                {
                    if (source.DeviceID != deviceID)
                        continue;
                    if (string.IsNullOrEmpty(seekTime) ? source.SessionID == 0 : source.Name == seekTime)
                        return source;
                }
            }
            return null;
        }

        public void RemoveStream(Guid id)
        {
            RemoveStream(id, false);
        }

        /// <summary>
        /// With closeClients the clients playing the source are disconnected too.
        /// </summary>
        public void RemoveStream(Guid id, bool closeClients)
        {
            RtpSource source;
            lock (sources)
            {
                if (!sources.TryGetValue(id, out source))
                    return;
                sources.Remove(id);
            }

            source.Stop();
            if (closeClients)
            {
                foreach (RtspSession session in GetSessions())
                {
                    if (session.Source == source)
                        session.Close();
                }
            }
        }

        private List<RtspSession> GetSessions()
        {
            lock (sessions)
            {
                return new List<RtspSession>(sessions);
            }
        }

        private void AcceptProc(object state)
        {
            TcpListener current = (TcpListener)state;
            while (true)
            {
                Socket socket;
                try
                {
                    socket = current.AcceptSocket();
                }
                catch (Exception)
                {
                    // Stopped.
                    return;
                }

                RtspSession session = new RtspSession(this, socket);
                lock (sessions)
                {
                    sessions.Add(session);
                }
                session.Start();
            }
        }

        /// <summary>
        /// The source of a request URL path: held ones first, else the owner's.
        /// </summary>
        internal RtpSource FindSource(RTSPType mode, int deviceID, int streamNo, string seekTime)
        {
            Guid id = Guid.Empty;
            if (mode == RTSPType.RTSP_PlaybackType && !string.IsNullOrEmpty(seekTime))
            {
                try
                {
                    id = new Guid(seekTime);
                }
                catch (FormatException)
                {
                }
            }

            RtpSource source = id != Guid.Empty ? GetStream(id) : null;
            if (source == null && mode == RTSPType.RTSP_LiveType)
                source = GetStream(deviceID, string.Empty);
            if (source == null && RtspStreamRequest != null)
                source = RtspStreamRequest(this, deviceID, streamNo, (int)mode, id, seekTime);
            return source;
        }

        internal void OnSessionClosed(RtspSession session)
        {
            lock (sessions)
            {
                sessions.Remove(session);
            }
        }

        internal void OnSourceReleased(RtpSource source)
        {
            if (RtspStreamClose != null)
                RtspStreamClose(this, source.SessionID, source.DeviceID, source.StreamNo);
        }
    }
}
