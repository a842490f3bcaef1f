// Stands in for Belikov.GenuineChannels.GenuineUtility (and Messaging.Message): the remote host
// and message of the call being served on this thread, and the host behind a proxy.
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Serialization.Formatters;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.Messaging;
using Belikov.GenuineChannels.Security;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels
{
    public static class GenuineUtility
    {
        [ThreadStatic] internal static HostInformation currentRemoteHost;
        [ThreadStatic] internal static Message currentMessage;
        [ThreadStatic] internal static SecuritySession currentSecuritySession;

        /// <summary>The host that made the remote call served on this thread; null outside a remote call.</summary>
        public static HostInformation CurrentRemoteHost
        {
            get { return currentRemoteHost; }
        }

        /// <summary>The message being served on this thread; null outside a remote call.</summary>
        public static Message CurrentMessage
        {
            get { return currentMessage; }
        }

        /// <summary>The security session of the call served on this thread; null outside a remote call.</summary>
        public static SecuritySession CurrentInvocationSecuritySession
        {
            get { return currentSecuritySession; }
        }

        public static string FetchCurrentRemoteUri()
        {
            HostInformation host = currentRemoteHost;
            return host == null ? null : host.Uri;
        }

        /// <summary>The server host a proxy talks to; null when the object is not a remote proxy of a gtcp channel.</summary>
        public static HostInformation FetchHostInformationFromMbr(MarshalByRefObject marshalByRefObject)
        {
            string uri = HostUriOfProxy(marshalByRefObject);
            return uri == null ? null : BasicChannelWithSecurity.SharedContext.KnownHosts.Get(uri, false);
        }

        public static ITransportContext FetchTransportContextFromMbr(MarshalByRefObject marshalByRefObject)
        {
            return HostUriOfProxy(marshalByRefObject) == null ? null : BasicChannelWithSecurity.SharedContext;
        }

        /// <summary>The server formatter the channels use: binary, passing any type (callback objects included).</summary>
        public static IServerChannelSinkProvider GetDefaultServerSinkChain()
        {
            return new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
        }

        private static string HostUriOfProxy(MarshalByRefObject marshalByRefObject)
        {
            if (marshalByRefObject == null || !RemotingServices.IsTransparentProxy(marshalByRefObject))
                return null;
            IDictionary properties = ChannelServices.GetChannelSinkProperties(marshalByRefObject);
            return properties == null ? null : properties[GenuineMessageSink.HostUriKey] as string;
        }
    }
}

namespace Belikov.GenuineChannels.Messaging
{
    /// <summary>A message received from a remote host: its transport headers.</summary>
    public class Message
    {
        internal Message(ITransportHeaders transportHeaders)
        {
            ITransportHeaders = transportHeaders;
        }

        internal ITransportHeaders ITransportHeaders { get; private set; }
    }
}
