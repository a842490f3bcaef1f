// Stands in for Belikov.GenuineChannels.GenuineTcp.GenuineTcpChannel: a gtcp channel carried by
// System.Runtime.Remoting's TcpClientChannel and TcpServerChannel. With a "port" property it
// listens there; without one it listens on a free port, so that the remote objects it passes
// (callbacks) can be called back.
using System;
using System.Collections;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using Belikov.GenuineChannels.DotNetRemotingLayer;

namespace Belikov.GenuineChannels.GenuineTcp
{
    public class GenuineTcpChannel : BasicChannelWithSecurity
    {
        private readonly TcpClientChannel client;
        private readonly TcpServerChannel server;
        private readonly int port;

        public GenuineTcpChannel(IDictionary properties, IClientChannelSinkProvider clientSinkProvider, IServerChannelSinkProvider serverSinkProvider)
            : base(properties)
        {
            properties = properties ?? new Hashtable();
            port = properties["port"] == null ? 0 : Convert.ToInt32(properties["port"]);

            IClientChannelSinkProvider clientChain = clientSinkProvider ?? new BinaryClientFormatterSinkProvider();
            IClientChannelSinkProvider last = clientChain;
            while (last.Next != null)
                last = last.Next;
            last.Next = new GenuineClientSinkProvider(this);

            var serverChain = new GenuineServerSinkProvider(this)
            {
                Next = serverSinkProvider ?? GenuineUtility.GetDefaultServerSinkChain()
            };

            var transportProperties = new Hashtable();
            transportProperties["name"] = ChannelName;
            transportProperties["priority"] = ChannelPriority;
            client = new TcpClientChannel(transportProperties, clientChain);

            transportProperties["port"] = port;
            if (properties["machineName"] != null)
                transportProperties["machineName"] = properties["machineName"];
            server = new TcpServerChannel(transportProperties, serverChain);
            if (port == 0)
                port = PortOf(server.GetChannelUri());
            OnListening(true);
        }

        /// <summary>The channel named by the given id.</summary>
        public GenuineTcpChannel(Guid channelId, IDictionary properties, IClientChannelSinkProvider clientSinkProvider, IServerChannelSinkProvider serverSinkProvider)
            : this(WithName(channelId, properties), clientSinkProvider, serverSinkProvider)
        {
        }

        private static IDictionary WithName(Guid channelId, IDictionary properties)
        {
            properties = properties ?? new Hashtable();
            if (properties["name"] == null)
                properties["name"] = channelId.ToString();
            return properties;
        }

        private static int PortOf(string channelUri)
        {
            string scheme, authority, path;
            if (channelUri == null || !SplitUrl(channelUri, out scheme, out authority, out path))
                return 0;
            int colon = authority.LastIndexOf(':');
            int value;
            return colon >= 0 && int.TryParse(authority.Substring(colon + 1), out value) ? value : 0;
        }

        internal override int ListeningPort
        {
            get { return port; }
        }

        protected override IMessageSink CreateTransportSink(string tcpUrl, object remoteChannelData, out string objectURI)
        {
            return client.CreateMessageSink(tcpUrl, remoteChannelData, out objectURI);
        }

        protected override object TransportChannelData
        {
            get { return server.ChannelData; }
        }

        protected override string[] TransportUrlsForUri(string objectURI)
        {
            return server.GetUrlsForUri(objectURI);
        }

        protected override void StartTransport()
        {
            server.StartListening(null);
        }

        protected override void StopTransport()
        {
            server.StopListening(null);
        }
    }
}
