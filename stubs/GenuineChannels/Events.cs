// Stands in for the connection events of Belikov.GenuineChannels (DotNetRemotingLayer):
// GenuineGlobalEventProvider.GenuineChannelsGlobalEvent, GenuineEventArgs and GenuineEventType.
using System;
using System.Collections.Concurrent;
using System.Threading;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    /// <summary>What happened to a connection.</summary>
    public enum GenuineEventType
    {
        ConnectionEstablished,
        ConnectionAndProtocolReadyForUse,
        ConnectionBroken,
        ConnectionClosed,
        ConnectionAborted,
        TransportConnectionFailed,
        UriUnreachable,
        ServerRestart,
        PeerLogout,
    }

    public class GenuineEventArgs : EventArgs
    {
        internal GenuineEventArgs(GenuineEventType eventType, Exception sourceException, HostInformation hostInformation)
        {
            EventType = eventType;
            SourceException = sourceException;
            HostInformation = hostInformation;
        }

        public GenuineEventType EventType { get; private set; }
        public Exception SourceException { get; private set; }
        public HostInformation HostInformation { get; private set; }
    }

    public delegate void GenuineChannelsGlobalEventHandler(object sender, GenuineEventArgs e);

    /// <summary>
    /// Raises the connection events of every channel of the process. The events are delivered in
    /// order on one background thread; an exception thrown by a handler is ignored.
    /// </summary>
    public static class GenuineGlobalEventProvider
    {
        public static event GenuineChannelsGlobalEventHandler GenuineChannelsGlobalEvent;

        private static readonly BlockingCollection<GenuineEventArgs> queue = new BlockingCollection<GenuineEventArgs>();
        private static Thread deliveryThread;

        internal static void Fire(GenuineEventType eventType, Exception sourceException, HostInformation host)
        {
            lock (queue)
            {
                if (deliveryThread == null)
                {
                    deliveryThread = new Thread(Deliver) { IsBackground = true, Name = "GenuineChannels events" };
                    deliveryThread.Start();
                }
            }
            queue.Add(new GenuineEventArgs(eventType, sourceException, host));
        }

        private static void Deliver()
        {
            foreach (GenuineEventArgs e in queue.GetConsumingEnumerable())
            {
                GenuineChannelsGlobalEventHandler handlers = GenuineChannelsGlobalEvent;
                if (handlers == null)
                    continue;
                foreach (GenuineChannelsGlobalEventHandler handler in handlers.GetInvocationList())
                {
                    try { handler(null, e); }
                    catch { }
                }
            }
        }
    }
}
