// Stands in for the connection tracking inside Belikov.GenuineChannels: a client channel sink
// that tells the server who is calling and notes each call's outcome for the called host, and a
// server channel sink that names the calling host (GenuineUtility.CurrentRemoteHost) while the
// call is served.
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Threading.Tasks;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.GenuineExceptions;
using Belikov.GenuineChannels.Messaging;
using Belikov.GenuineChannels.Security;
using Belikov.GenuineChannels.TransportContext;

namespace Belikov.GenuineChannels
{
    /// <summary>Who this process is, as sent to the hosts it calls.</summary>
    internal static class LocalHost
    {
        public static readonly string Id = Guid.NewGuid().ToString("N");
        public static readonly int Instance = new Random().Next(1, int.MaxValue);

        public const string IdHeader = "__GenuineHostId";
        public const string InstanceHeader = "__GenuineHostInstance";
        public const string PortHeader = "__GenuinePort";
        public const string TargetHeader = "__GenuineTarget";
        public const string SessionHeader = "__GenuineSecuritySession";

        public static int ParseInt(object value)
        {
            int result;
            return value != null && int.TryParse(value.ToString(), out result) ? result : 0;
        }

        public static IPAddress ParseAddress(object value)
        {
            if (value is IPAddress)
                return (IPAddress)value;
            IPAddress result;
            return value != null && IPAddress.TryParse(value.ToString(), out result) ? result : null;
        }
    }

    /// <summary>
    /// First sink of a proxy's chain: passes the calls on and names the host the proxy talks to
    /// (read through ChannelServices.GetChannelSinkProperties).
    /// </summary>
    internal class GenuineMessageSink : IMessageSink, IClientChannelSink
    {
        public const string HostUriKey = "GenuineHostUri";

        private readonly IMessageSink next;
        private readonly Hashtable properties = new Hashtable();

        public GenuineMessageSink(IMessageSink next, string hostUri)
        {
            this.next = next;
            properties[HostUriKey] = hostUri;
        }

        public IMessage SyncProcessMessage(IMessage msg)
        {
            return next.SyncProcessMessage(msg);
        }

        public IMessageCtrl AsyncProcessMessage(IMessage msg, IMessageSink replySink)
        {
            return next.AsyncProcessMessage(msg, replySink);
        }

        public IMessageSink NextSink
        {
            get { return next; }
        }

        public IDictionary Properties
        {
            get { return properties; }
        }

        public IClientChannelSink NextChannelSink
        {
            get { return null; }
        }

        public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            throw new NotSupportedException();
        }

        public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            throw new NotSupportedException();
        }

        public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
        {
            throw new NotSupportedException();
        }

        public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
        {
            throw new NotSupportedException();
        }
    }

    internal class GenuineClientSinkProvider : IClientChannelSinkProvider
    {
        private readonly BasicChannelWithSecurity owner;

        public GenuineClientSinkProvider(BasicChannelWithSecurity owner)
        {
            this.owner = owner;
        }

        public IClientChannelSinkProvider Next { get; set; }

        public IClientChannelSink CreateSink(IChannelSender channel, string url, object remoteChannelData)
        {
            IClientChannelSink next = Next.CreateSink(channel, url, remoteChannelData);
            return next == null ? null : new GenuineClientSink(next, owner, url);
        }
    }

    /// <summary>Client sink, between the formatter and the transport, for one remote host.</summary>
    internal class GenuineClientSink : IClientChannelSink
    {
        private readonly IClientChannelSink next;
        private readonly BasicChannelWithSecurity owner;
        private readonly string hostUri;
        private readonly string targetHost;
        private readonly EndPoint physicalAddress;

        public GenuineClientSink(IClientChannelSink next, BasicChannelWithSecurity owner, string tcpUrl)
        {
            this.next = next;
            this.owner = owner;
            string scheme, authority, path;
            BasicChannelWithSecurity.SplitUrl(tcpUrl, out scheme, out authority, out path);
            hostUri = "gtcp://" + authority;
            int colon = authority.LastIndexOf(':');
            targetHost = colon < 0 ? authority : authority.Substring(0, colon);
            physicalAddress = Resolve(targetHost, colon < 0 ? 0 : LocalHost.ParseInt(authority.Substring(colon + 1)));
        }

        private static EndPoint Resolve(string host, int port)
        {
            try
            {
                IPAddress address;
                if (!IPAddress.TryParse(host, out address))
                    address = Array.Find(Dns.GetHostAddresses(host), a => a.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork);
                return address == null ? null : new IPEndPoint(address, port);
            }
            catch
            {
                return null;
            }
        }

        private KnownHosts Hosts
        {
            get { return owner.ITransportContext.KnownHosts; }
        }

        private void AddHeaders(ITransportHeaders headers)
        {
            headers[LocalHost.IdHeader] = LocalHost.Id;
            headers[LocalHost.InstanceHeader] = LocalHost.Instance.ToString();
            headers[LocalHost.PortHeader] = owner.ListeningPort.ToString();
            var endPoint = physicalAddress as IPEndPoint;
            headers[LocalHost.TargetHeader] = endPoint == null ? targetHost : endPoint.Address.ToString();
            SecuritySessionParameters session = SecuritySessionServices.Current ?? SecuritySessionServices.DefaultContext;
            headers[LocalHost.SessionHeader] = session.Name;
        }

        private void Succeeded(ITransportHeaders responseHeaders)
        {
            int instance = responseHeaders == null ? 0 : LocalHost.ParseInt(responseHeaders[LocalHost.InstanceHeader]);
            Hosts.Touch(hostUri, false, instance, physicalAddress, null);
        }

        private TimeSpan Timeout
        {
            get
            {
                SecuritySessionParameters session = SecuritySessionServices.Current;
                if (session != null && session.Timeout > TimeSpan.Zero)
                    return session.Timeout;
                return owner.InvocationTimeout;
            }
        }

        public void ProcessMessage(IMessage msg, ITransportHeaders requestHeaders, Stream requestStream,
            out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            AddHeaders(requestHeaders);
            TimeSpan timeout = Timeout;
            try
            {
                if (timeout <= TimeSpan.Zero)
                {
                    next.ProcessMessage(msg, requestHeaders, requestStream, out responseHeaders, out responseStream);
                }
                else
                {
                    var call = Task.Run(() =>
                    {
                        ITransportHeaders headers;
                        Stream stream;
                        next.ProcessMessage(msg, requestHeaders, requestStream, out headers, out stream);
                        return Tuple.Create(headers, stream);
                    });
                    try
                    {
                        if (!call.Wait(timeout))
                        {
                            call.ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
                            throw new ServerDidNotReply(string.Format("{0} did not reply within {1} seconds.", hostUri, timeout.TotalSeconds));
                        }
                    }
                    catch (AggregateException ex)
                    {
                        throw ex.InnerException;
                    }
                    responseHeaders = call.Result.Item1;
                    responseStream = call.Result.Item2;
                }
            }
            catch (ServerDidNotReply ex)
            {
                // a slow answer does not break a working connection, but no answer at all to a new one does
                HostInformation host = Hosts.Get(hostUri, false);
                if (!host.Connected)
                    Hosts.Fail(hostUri, ex);
                throw;
            }
            catch (Exception ex)
            {
                Hosts.Fail(hostUri, ex);
                throw;
            }
            Succeeded(responseHeaders);
        }

        public void AsyncProcessRequest(IClientChannelSinkStack sinkStack, IMessage msg, ITransportHeaders headers, Stream stream)
        {
            AddHeaders(headers);
            sinkStack.Push(this, null);
            try
            {
                next.AsyncProcessRequest(sinkStack, msg, headers, stream);
            }
            catch (Exception ex)
            {
                Hosts.Fail(hostUri, ex);
                throw;
            }
        }

        public void AsyncProcessResponse(IClientResponseChannelSinkStack sinkStack, object state, ITransportHeaders headers, Stream stream)
        {
            Succeeded(headers);
            sinkStack.AsyncProcessResponse(headers, stream);
        }

        public Stream GetRequestStream(IMessage msg, ITransportHeaders headers)
        {
            return next.GetRequestStream(msg, headers);
        }

        public IClientChannelSink NextChannelSink
        {
            get { return next; }
        }

        public IDictionary Properties
        {
            get { return null; }
        }
    }

    internal class GenuineServerSinkProvider : IServerChannelSinkProvider
    {
        private readonly BasicChannelWithSecurity owner;

        public GenuineServerSinkProvider(BasicChannelWithSecurity owner)
        {
            this.owner = owner;
        }

        public IServerChannelSinkProvider Next { get; set; }

        public IServerChannelSink CreateSink(IChannelReceiver channel)
        {
            return new GenuineServerSink(Next.CreateSink(channel), owner);
        }

        public void GetChannelData(IChannelDataStore channelData)
        {
        }
    }

    /// <summary>Server sink, between the transport and the formatter.</summary>
    internal class GenuineServerSink : IServerChannelSink
    {
        private readonly IServerChannelSink next;
        private readonly BasicChannelWithSecurity owner;

        public GenuineServerSink(IServerChannelSink next, BasicChannelWithSecurity owner)
        {
            this.next = next;
            this.owner = owner;
        }

        public ServerProcessing ProcessMessage(IServerChannelSinkStack sinkStack, IMessage requestMsg,
            ITransportHeaders requestHeaders, Stream requestStream,
            out IMessage responseMsg, out ITransportHeaders responseHeaders, out Stream responseStream)
        {
            // the transport finds the object by the path of the URL it was called by
            string scheme, authority, path;
            if (BasicChannelWithSecurity.SplitUrl(requestHeaders[CommonTransportKeys.RequestUri] as string, out scheme, out authority, out path))
                requestHeaders[CommonTransportKeys.RequestUri] = path;

            IPAddress address = LocalHost.ParseAddress(requestHeaders[CommonTransportKeys.IPAddress]);
            string id = requestHeaders[LocalHost.IdHeader] as string;
            string uri = "_gtcp_" + (id ?? (address == null ? "unknown" : address.ToString()));
            EndPoint physical = address == null ? null : new IPEndPoint(address, LocalHost.ParseInt(requestHeaders[LocalHost.PortHeader]));
            IPAddress target = LocalHost.ParseAddress(requestHeaders[LocalHost.TargetHeader]);
            EndPoint local = target == null ? null : new IPEndPoint(target, owner.ListeningPort);
            HostInformation host = owner.ITransportContext.KnownHosts.Touch(uri, true,
                LocalHost.ParseInt(requestHeaders[LocalHost.InstanceHeader]), physical, local);

            HostInformation previousHost = GenuineUtility.currentRemoteHost;
            Message previousMessage = GenuineUtility.currentMessage;
            SecuritySession previousSession = GenuineUtility.currentSecuritySession;
            GenuineUtility.currentRemoteHost = host;
            GenuineUtility.currentMessage = new Message(requestHeaders);
            GenuineUtility.currentSecuritySession = new SecuritySession(
                requestHeaders[LocalHost.SessionHeader] as string ?? SecuritySessionServices.DefaultContext.Name);
            try
            {
                ServerProcessing processing = next.ProcessMessage(sinkStack, requestMsg, requestHeaders, requestStream,
                    out responseMsg, out responseHeaders, out responseStream);
                if (responseHeaders != null)
                    responseHeaders[LocalHost.InstanceHeader] = LocalHost.Instance.ToString();
                return processing;
            }
            finally
            {
                GenuineUtility.currentRemoteHost = previousHost;
                GenuineUtility.currentMessage = previousMessage;
                GenuineUtility.currentSecuritySession = previousSession;
            }
        }

        public void AsyncProcessResponse(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg,
            ITransportHeaders headers, Stream stream)
        {
            sinkStack.AsyncProcessResponse(msg, headers, stream);
        }

        public Stream GetResponseStream(IServerResponseChannelSinkStack sinkStack, object state, IMessage msg, ITransportHeaders headers)
        {
            return null;
        }

        public IServerChannelSink NextChannelSink
        {
            get { return next; }
        }

        public IDictionary Properties
        {
            get { return null; }
        }
    }
}
