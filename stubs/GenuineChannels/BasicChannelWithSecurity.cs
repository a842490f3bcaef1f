// Stands in for Belikov.GenuineChannels.DotNetRemotingLayer.BasicChannelWithSecurity, the base of
// the gtcp channels: it takes every URL whose scheme starts with the channel's prefix (or any
// "gtcp..." URL that no registered channel's prefix fits), hands it to a .NET Remoting transport
// as tcp://host:port/..., keeps the hosts it talks with, pings idle servers and drops silent callers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using Belikov.GenuineChannels.GenuineExceptions;
using Belikov.GenuineChannels.Security;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels.DotNetRemotingLayer
{
    public abstract class BasicChannelWithSecurity : IChannelSender, IChannelReceiver
    {
        private class SharedTransportContext : ITransportContext
        {
            private readonly KnownHosts knownHosts;
            public SharedTransportContext() { knownHosts = new KnownHosts(this); }
            public KnownHosts KnownHosts { get { return knownHosts; } }
        }

        /// <summary>All channels of the process share one set of known hosts.</summary>
        internal static readonly ITransportContext SharedContext = new SharedTransportContext();

        internal const string PingObjectUri = "__GenuinePing.rem";
        private static readonly List<BasicChannelWithSecurity> listening = new List<BasicChannelWithSecurity>();
        private static Timer sweepTimer;

        private readonly string channelName;
        private readonly int channelPriority;
        private readonly string urlPrefix;
        internal readonly TimeSpan InvocationTimeout;
        private readonly TimeSpan pingAfterInactivity;
        private readonly TimeSpan closeAfterInactivity;

        protected BasicChannelWithSecurity(IDictionary properties)
        {
            properties = properties ?? new Hashtable();
            channelName = properties["name"] as string ?? "";
            channelPriority = properties["priority"] == null ? 1 : Convert.ToInt32(properties["priority"]);
            urlPrefix = properties["prefix"] as string ?? "gtcp";
            InvocationTimeout = Milliseconds(properties["InvocationTimeout"], 0);
            pingAfterInactivity = Milliseconds(properties["PersistentConnectionSendPingAfterInactivity"], 5000);
            closeAfterInactivity = Milliseconds(properties["ClosePersistentConnectionAfterInactivity"], 30000);
        }

        private static TimeSpan Milliseconds(object value, int defaultValue)
        {
            return TimeSpan.FromMilliseconds(value == null ? defaultValue : Convert.ToInt32(value));
        }

        public string UrlPrefix
        {
            get { return urlPrefix; }
        }

        public ITransportContext ITransportContext
        {
            get { return SharedContext; }
        }

        public string ChannelName
        {
            get { return channelName; }
        }

        public int ChannelPriority
        {
            get { return channelPriority; }
        }

        /// <summary>Port this channel listens on (callbacks come in here too).</summary>
        internal abstract int ListeningPort { get; }

        /// <summary>The transport's message sink for a tcp:// URL or for the channel data of a remote object.</summary>
        protected abstract IMessageSink CreateTransportSink(string tcpUrl, object remoteChannelData, out string objectURI);

        protected abstract object TransportChannelData { get; }
        protected abstract string[] TransportUrlsForUri(string objectURI);
        protected abstract void StartTransport();
        protected abstract void StopTransport();

        /// <summary>Splits a gtcp URL this channel takes into the channel URL and the object URI; null if not taken.</summary>
        public string Parse(string url, out string objectURI)
        {
            objectURI = null;
            string scheme, authority, path;
            if (!SplitUrl(url, out scheme, out authority, out path) || !Takes(scheme))
                return null;
            objectURI = path;
            return scheme + "://" + authority;
        }

        public IMessageSink CreateMessageSink(string url, object remoteChannelData, out string objectURI)
        {
            objectURI = null;
            string scheme, authority, path;
            IMessageSink sink;
            if (url == null)
            {
                // A remote object passed by reference: reach it through the transport address it carries.
                var data = remoteChannelData as IChannelDataStore;
                if (data == null || data.ChannelUris.Length == 0 || !SplitUrl(data.ChannelUris[0], out scheme, out authority, out path))
                    return null;
                sink = CreateTransportSink(null, remoteChannelData, out objectURI);
            }
            else
            {
                if (!SplitUrl(url, out scheme, out authority, out path) || !Takes(scheme))
                    return null;
                sink = CreateTransportSink("tcp://" + authority + path, null, out objectURI);
            }
            return sink == null ? null : new GenuineMessageSink(sink, "gtcp://" + authority);
        }

        public object ChannelData
        {
            get { return TransportChannelData; }
        }

        public string[] GetUrlsForUri(string objectURI)
        {
            string[] urls = TransportUrlsForUri(objectURI);
            for (int i = 0; i < urls.Length; i++)
                if (urls[i].StartsWith("tcp://", StringComparison.OrdinalIgnoreCase))
                    urls[i] = urlPrefix + urls[i].Substring(3);
            return urls;
        }

        public void StartListening(object data)
        {
            StartTransport();
            OnListening(true);
        }

        public void StopListening(object data)
        {
            OnListening(false);
            StopTransport();
        }

        /// <summary>Called by the constructor of a channel once its transport listens.</summary>
        protected void OnListening(bool on)
        {
            lock (listening)
            {
                listening.Remove(this);
                if (!on)
                    return;
                listening.Add(this);
                if (sweepTimer == null)
                {
                    RemotingServices.Marshal(new PingService(), PingObjectUri);
                    sweepTimer = new Timer(Sweep, null, 1000, 1000);
                }
            }
        }

        private bool Takes(string scheme)
        {
            if (scheme.StartsWith(urlPrefix, StringComparison.OrdinalIgnoreCase))
                return true;
            if (!scheme.StartsWith("gtcp", StringComparison.OrdinalIgnoreCase))
                return false;
            foreach (IChannel channel in ChannelServices.RegisteredChannels)
            {
                var genuine = channel as BasicChannelWithSecurity;
                if (genuine != null && scheme.StartsWith(genuine.urlPrefix, StringComparison.OrdinalIgnoreCase))
                    return false;
            }
            return true;
        }

        internal static bool SplitUrl(string url, out string scheme, out string authority, out string path)
        {
            scheme = authority = path = null;
            int schemeEnd = url == null ? -1 : url.IndexOf("://", StringComparison.Ordinal);
            if (schemeEnd <= 0)
                return false;
            scheme = url.Substring(0, schemeEnd);
            int start = schemeEnd + 3;
            int slash = url.IndexOf('/', start);
            authority = slash < 0 ? url.Substring(start) : url.Substring(start, slash - start);
            path = slash < 0 ? "" : url.Substring(slash);
            return authority.Length > 0;
        }

        /// <summary>
        /// Once a second: callers silent for longer than ClosePersistentConnectionAfterInactivity
        /// are dropped, servers idle for longer than PersistentConnectionSendPingAfterInactivity
        /// are pinged (a failed ping breaks the connection).
        /// </summary>
        private static void Sweep(object state)
        {
            BasicChannelWithSecurity channel;
            lock (listening)
            {
                if (listening.Count == 0)
                    return;
                channel = listening[0];
            }
            foreach (HostInformation host in SharedContext.KnownHosts.Sweep(channel.pingAfterInactivity, channel.closeAfterInactivity))
            {
                host.LastActivity = DateTime.UtcNow;
                TimeSpan timeout = channel.closeAfterInactivity;
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        var ping = (PingService)Activator.GetObject(typeof(PingService), host.Uri + "/" + PingObjectUri);
                        var parameters = new SecuritySessionParameters(SecuritySessionServices.DefaultContext.Name, SecuritySessionAttributes.None, timeout);
                        using (new SecurityContextKeeper(parameters))
                            ping.Ping();
                    }
                    catch (ServerDidNotReply ex)
                    {
                        SharedContext.KnownHosts.Fail(host.Uri, ex);
                    }
                    catch
                    {
                        // any other failure was counted by the client sink
                    }
                });
            }
        }
    }

    /// <summary>The object every process serves for the pings of the hosts that call it.</summary>
    internal class PingService : MarshalByRefObject
    {
        public void Ping()
        {
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
