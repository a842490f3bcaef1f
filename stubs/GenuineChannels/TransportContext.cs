// Stands in for the host bookkeeping of Belikov.GenuineChannels (TransportContext):
// HostInformation (one remote host as seen by this process), ITransportContext and KnownHosts.
// A host is either a server this process calls (Uri "prefix://host:port") or a process that
// calls in (Uri "_gtcp_" + the caller's process id). Its LocalHostUniqueIdentifier is new each
// time the host is (re)connected, its RemoteHostUniqueIdentifier names the instance of the
// remote process, so a restarted peer or a released connection gives a new identity.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.GenuineExceptions;

namespace Belikov.GenuineChannels.TransportContext
{
    public interface ITransportContext
    {
        KnownHosts KnownHosts { get; }
    }

    public class HostInformation
    {
        private static int lastLocalId;

        internal HostInformation(ITransportContext context, string uri, bool incoming)
        {
            ITransportContext = context;
            Uri = uri;
            PrimaryUri = uri;
            Incoming = incoming;
            LocalHostUniqueIdentifier = Interlocked.Increment(ref lastLocalId);
            LastActivity = DateTime.UtcNow;
            if (!incoming)
            {
                // "gtcp://address:port" of a server: its address is known before any call
                int colon = uri.LastIndexOf(':');
                IPAddress address;
                int port;
                if (colon > 7 && IPAddress.TryParse(uri.Substring(7, colon - 7), out address) && int.TryParse(uri.Substring(colon + 1), out port))
                    PhysicalAddress = new IPEndPoint(address, port);
            }
        }

        public string Uri { get; private set; }
        public string PrimaryUri { get; private set; }
        public int RemoteHostUniqueIdentifier { get; internal set; }
        public int LocalHostUniqueIdentifier { get; private set; }
        /// <summary>Address of the remote host (IPEndPoint).</summary>
        public EndPoint PhysicalAddress { get; internal set; }
        /// <summary>Address of this host through which the remote host reached it (IPEndPoint).</summary>
        public EndPoint LocalPhysicalAddress { get; internal set; }
        public ITransportContext ITransportContext { get; private set; }

        internal bool Incoming;
        internal bool Connected;
        internal DateTime LastActivity;

        public override string ToString()
        {
            return string.Format("HostInformation (URI: {0}, address: {1}, remote id: {2}, local id: {3})",
                Uri, PhysicalAddress, RemoteHostUniqueIdentifier, LocalHostUniqueIdentifier);
        }
    }

    /// <summary>The hosts a channel talks with, by URI.</summary>
    public class KnownHosts
    {
        private readonly ITransportContext context;
        private readonly Dictionary<string, HostInformation> hosts = new Dictionary<string, HostInformation>();

        internal KnownHosts(ITransportContext context)
        {
            this.context = context;
        }

        /// <summary>Forgets the host: the next call to or from it opens a new connection (a new HostInformation).</summary>
        public void ReleaseHostResources(HostInformation hostInformation, Exception reason)
        {
            if (hostInformation == null)
                return;
            lock (hosts)
            {
                HostInformation known;
                if (!hosts.TryGetValue(hostInformation.Uri, out known) || known != hostInformation)
                    return;
                hosts.Remove(hostInformation.Uri);
            }
            hostInformation.Connected = false;
            GenuineGlobalEventProvider.Fire(GenuineEventType.ConnectionClosed, reason, hostInformation);
        }

        /// <summary>The host with this URI, created (not yet connected) if unknown.</summary>
        internal HostInformation Get(string uri, bool incoming)
        {
            lock (hosts)
            {
                HostInformation host;
                if (!hosts.TryGetValue(uri, out host))
                {
                    host = new HostInformation(context, uri, incoming);
                    hosts[uri] = host;
                }
                return host;
            }
        }

        /// <summary>
        /// Notes a successful exchange with the host: the first one, or the first with a new
        /// instance of the remote process, establishes the connection.
        /// </summary>
        internal HostInformation Touch(string uri, bool incoming, int remoteInstance, EndPoint physical, EndPoint localPhysical)
        {
            HostInformation restarted = null;
            HostInformation host;
            bool established = false;
            lock (hosts)
            {
                host = Get(uri, incoming);
                if (host.Connected && remoteInstance != 0 && host.RemoteHostUniqueIdentifier != 0
                    && host.RemoteHostUniqueIdentifier != remoteInstance)
                {
                    restarted = host;
                    hosts.Remove(uri);
                    host = Get(uri, incoming);
                }
                if (remoteInstance != 0)
                    host.RemoteHostUniqueIdentifier = remoteInstance;
                if (physical != null)
                    host.PhysicalAddress = physical;
                if (localPhysical != null)
                    host.LocalPhysicalAddress = localPhysical;
                host.LastActivity = DateTime.UtcNow;
                if (!host.Connected)
                {
                    host.Connected = true;
                    established = true;
                }
            }
            if (restarted != null)
            {
                restarted.Connected = false;
                // the connection to the old instance is gone with it
                GenuineGlobalEventProvider.Fire(GenuineEventType.ServerRestart, null, restarted);
                GenuineGlobalEventProvider.Fire(GenuineEventType.ConnectionBroken, null, restarted);
                GenuineGlobalEventProvider.Fire(GenuineEventType.ConnectionClosed, null, restarted);
            }
            if (established)
                GenuineGlobalEventProvider.Fire(GenuineEventType.ConnectionEstablished, null, host);
            return host;
        }

        /// <summary>Notes that a call to the host failed in the transport.</summary>
        internal void Fail(string uri, Exception reason)
        {
            HostInformation host;
            bool wasConnected;
            lock (hosts)
            {
                host = Get(uri, false);
                wasConnected = host.Connected;
                if (wasConnected)
                    hosts.Remove(uri);
            }
            if (wasConnected)
            {
                host.Connected = false;
                GenuineGlobalEventProvider.Fire(GenuineEventType.ConnectionBroken, reason, host);
                GenuineGlobalEventProvider.Fire(GenuineEventType.ConnectionClosed, reason, host);
            }
            else
                GenuineGlobalEventProvider.Fire(GenuineEventType.TransportConnectionFailed, reason, host);
        }

        /// <summary>
        /// Drops callers silent for longer than closeAfter (their pings stopped) and returns the
        /// servers this process called that have been idle for longer than pingAfter.
        /// </summary>
        internal List<HostInformation> Sweep(TimeSpan pingAfter, TimeSpan closeAfter)
        {
            var idleServers = new List<HostInformation>();
            var gone = new List<HostInformation>();
            DateTime now = DateTime.UtcNow;
            lock (hosts)
            {
                foreach (HostInformation host in hosts.Values)
                {
                    if (!host.Connected)
                        continue;
                    if (host.Incoming && now - host.LastActivity > closeAfter)
                        gone.Add(host);
                    else if (!host.Incoming && now - host.LastActivity > pingAfter)
                        idleServers.Add(host);
                }
                foreach (HostInformation host in gone)
                    hosts.Remove(host.Uri);
            }
            foreach (HostInformation host in gone)
            {
                host.Connected = false;
                var reason = new ConnectionClosedAfterTimeout("No message from " + host.Uri + " for " + closeAfter.TotalSeconds + " seconds.");
                GenuineGlobalEventProvider.Fire(GenuineEventType.ConnectionBroken, reason, host);
                GenuineGlobalEventProvider.Fire(GenuineEventType.ConnectionClosed, reason, host);
            }
            return idleServers;
        }
    }
}
