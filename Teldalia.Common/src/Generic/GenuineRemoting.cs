using System;
using System.Collections;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.Connection;
using Belikov.GenuineChannels.GenuineExceptions;
using Belikov.GenuineChannels.Security;
using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;
using System.Threading;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Services;
using Teldalia.Common.Net;
using System.Runtime.Remoting;
using System.Net;
using System.Diagnostics;
using Teldalia.Common.Properties;
using System.ServiceProcess;

namespace Teldalia.Common.Generic
{
    public static class Remoting
    {
        private static TrackingHandler tracker;
        public static TrackingHandler Tracker
        {
            get { return tracker; }
        }
        public static void RegisterTracker()
        {
            if (tracker == null)
            {
                tracker = new TrackingHandler();
                TrackingServices.RegisterTrackingHandler(tracker);
            }
        }

        /// <summary>
        /// Registers a remoting service to a port number, using TCP by default.  This will be available until explicitly
        /// unregistered.
        /// </summary>
        /// <param name="port">The port number to be used by the service.</param>
        /// <param name="channelName">The (friendly) name to be given to the port.</param>
        public static IChannel RegisterServerChannel(int port, string channelName)
        {
            return RegisterServerChannel(port, channelName, RemotingChannelType.TCP);
        }

        /// <summary>
        /// Registers a remoting service to a port number. This will be available until explicitly
        /// unregistered.
        /// </summary>
        /// <param name="port">The port number to be used by the service.</param>
        /// <param name="channelName">The (friendly) name to be given to the port.</param>
        /// <param name="channelType">The type of remoting connection to use (e.g. TCP).</param>
        public static IChannel RegisterServerChannel(int port, string channelName, RemotingChannelType channelType)
        {
            IChannel chnl = null;
            try
            {
                RegisterTracker();
                #region add transport data to meta-message
                var serverSinkProvider = (BinaryServerFormatterSinkProvider)GenuineUtility.GetDefaultServerSinkChain();
                var clientSinkProvider = new BinaryClientFormatterSinkProvider();
                #endregion

                IDictionary props = new Hashtable();
                switch (channelType)
                {
                    case RemotingChannelType.TCP:

                        props["name"] = channelName;
                        props["priority"] = "100";
                        props["port"] = port;
                        props["machineName"] = System.Net.Dns.GetHostName();
                        props["PersistentConnectionSendPingAfterInactivity"] = "5000";
                        props["ClosePersistentConnectionAfterInactivity"] = "30000";
                        props["MaxQueuedItems"] = "5000";
                        props["MaxContentSize"] = "50000000";
                        props["MaxTotalSize"] = "50000000";
                        props["NoSizeChecking"] = "true";
                        props["prefix"] = GetUriPrefixByPort(port);
                        chnl = new Belikov.GenuineChannels.GenuineTcp.GenuineTcpChannel(props, clientSinkProvider, serverSinkProvider);
                        break;
                    case RemotingChannelType.UDP:
                    case RemotingChannelType.Http:
                    case RemotingChannelType.SharedMemory:
                        break;
                }
                ChannelServices.RegisterChannel(chnl, false);
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
                throw new RemotingServiceException(SeverityLevel.Critical, e, "Unable to register the server channel" + channelName + " on port " + port);
            }
            return chnl;
        }

        /// <summary>
        /// Registers a client remoting channel to communicate with remotely created objects.
        /// </summary>
        /// <returns></returns>
        public static IChannel RegisterClientChannel()
        {
            return RegisterClientChannel("gtcp", GlobalProperties.GenChannelsTimeout, RemotingChannelType.TCP);
        }

        /// <summary>
        /// Registers a client channel to any URI that starts with the specified prefix. The default timeout to be used is applied.
        /// </summary>
        /// <param name="channelPrefix"></param>
        public static IChannel RegisterClientChannel(string channelPrefix)
        {
            return RegisterClientChannel(channelPrefix, GlobalProperties.GenChannelsTimeout, RemotingChannelType.TCP);
        }

        /// <summary>
        /// Registers a client channel to any URI that starts with the specified prefix. The default timeout to be used is applied.
        /// </summary>
        /// <param name="channelPrefix"></param>
        /// <param name="channelType">The type of remoting connection to use (e.g. TCP)</param>
        public static IChannel RegisterClientChannel(string channelPrefix, RemotingChannelType channelType)
        {
            return RegisterClientChannel(channelPrefix, GlobalProperties.GenChannelsTimeout, channelType);
        }

        /// <summary>
        /// Registers a client channel to any URI that starts with the specified prefix.
        /// </summary>
        /// <param name="invocationTimeout"></param>
        public static IChannel RegisterClientChannel(int invocationTimeout)
        {
            return RegisterClientChannel("gtcp", invocationTimeout, RemotingChannelType.TCP);
        }
        public static IChannel RegisterClientChannel(string channelPrefix, int invocationTimeout, RemotingChannelType channelType)
        {
            IChannel chnl = null;
            try
            {
                RegisterTracker();
                IDictionary props = new Hashtable();
                switch (channelType)
                {
                    case RemotingChannelType.TCP:
                        if (invocationTimeout > 0)
                            props["InvocationTimeout"] = invocationTimeout.ToString();

                        props["prefix"] = channelPrefix;
                        props["PersistentConnectionSendPingAfterInactivity"] = "5000";
                        props["ClosePersistentConnectionAfterInactivity"] = "30000";
                        props["MaxQueuedItems"] = "5000";
                        props["MaxContentSize"] = "50000000";
                        props["MaxTotalSize"] = "50000000";
                        props["NoSizeChecking"] = "true";
                        chnl = new Belikov.GenuineChannels.GenuineTcp.GenuineTcpChannel(props, null, null);
                        break;
                    case RemotingChannelType.UDP:
                    case RemotingChannelType.Http:
                    case RemotingChannelType.SharedMemory:
                        break;
                }                
                ChannelServices.RegisterChannel(chnl, false);
            }
            catch (Exception e)
            {
                throw new RemotingServiceException(SeverityLevel.Critical, e, "Unable to register the client channel.");
            }
            return chnl;
        }

        /// <summary>
        /// Unregisters a remoting channel.
        /// </summary>
        /// <param name="channel"></param>
        public static void UnregisterChannel(IChannel channel)
        {
            ChannelServices.UnregisterChannel(channel);
        }

        /// <summary>
        /// Registers a type name to be used for remoting. The type will open a predefined set of functionality.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="serviceName"></param>
        public static WellKnownServiceTypeEntry RegisterKnownServiceType<T>(string serviceName)
        {
            try
            {
                var entry = new WellKnownServiceTypeEntry(typeof(T), serviceName, WellKnownObjectMode.Singleton);
                RemotingConfiguration.RegisterWellKnownServiceType(entry);
                return entry;
            }
            catch (Exception e)
            {
                throw new RemotingServiceException(SeverityLevel.Critical, e, "Unabled to register the well-known service type for " + serviceName);
            }
        }

        #region Activate Remote Services        
        /// <summary>
        /// Activates a remote service using the specified information
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="address"></param>
        /// <param name="port"></param>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static T ActivateRemotedService<T>(string address, int port, string serviceName) where T : IRemoteService
        {            
            string serviceUri = GetUri(address, port, serviceName);
            return ActivateRemotedService<T>(serviceUri);            
        }
        public static T ActivateRemotedService<T>(string address, int port, string serviceName, out RemotingInfo info) where T : IRemoteService
        {
            return ActivateRemotedService<T>(address, port, serviceName, null, out info);
        }
        public static T ActivateRemotedService<T>(string address, int port, string serviceName, string connectionName, out RemotingInfo info) where T : IRemoteService
        {
            string uri = Remoting.GetUri(address, port, serviceName);
            return ActivateRemotedService<T>(uri, connectionName, out info);
        }
        public static T ActivateRemotedService<T>(string uri) where T : IRemoteService
        {
            RemotingInfo info;
            return ActivateRemotedService<T>(uri, out info);
        }
        public static T ActivateRemotedService<T>(string uri, out RemotingInfo info) where T : IRemoteService
        {
            return ActivateRemotedService<T>(uri, null, out info);
        }
        public static T ActivateRemotedService<T>(string uri, string connectionName, out RemotingInfo info) where T : IRemoteService
        {
            return ActivateRemotedService<T>(uri, connectionName, 5, out info);
        }
        public static T ActivateRemotedService<T>(string uri, string connectionName, int timeoutSec, out RemotingInfo info) where T : IRemoteService
        {
            T service = ActivateRemotedService<T>(uri, connectionName, timeoutSec);
            info = new RemotingInfo((MarshalByRefObject)(object)service);
            return service;
        }
        public static T ActivateRemotedService<T>(string uri, string connectionName, int timeoutSec) where T : IRemoteService
        {
            object nobj;
            try
            {
                nobj = Activator.GetObject(typeof(T), uri);
                T remoteService = (T)nobj;
                if (remoteService == null)
                {
                    throw new RemotingServiceException(SeverityLevel.Critical,
                        "Activation returned a null instance for URI: " + uri);
                }
                ExecuteWithCustomTimeout(timeoutSec<0?5:timeoutSec, () => remoteService.IsAlive(), connectionName);
                return remoteService;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        #region Foundation Functions

        /// <summary>
        /// Returns the port by parsing the ServerType
        /// </summary>
        /// <param name="serverType"></param>
        /// <returns></returns>
        public static int GetPortByServerType(ServerType serverType)
        {
            switch (serverType)
            {
                case Teldalia.Common.Entities.ServerType.MediaControlServer:
                    return KnownServiceNames.BRANELORPort;
 
                case Teldalia.Common.Entities.ServerType.StorageServer:
                    return KnownServiceNames.SSPort;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the transport prefix by parsing the port
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static string GetUriPrefixByPort(int port)
        {
            switch (port)
            {
                case KnownServiceNames.BRANELORPort:
                    return "gtcpBRANELOR";
                case KnownServiceNames.SSPort:
                    return "gtcpSS";
                case KnownServiceNames.WatchdogPort:
                    return "gtcpWD";
                case KnownServiceNames.BRANELORFailoverPort:
                    return "gtcpMCF";
                case KnownServiceNames.InteropServerPort:
                    return "gtcpIS";
                default:
                    return "gtcp";
            }
        }
        /// <summary>
        /// Returns the uri address by parsing the port.
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static string GetLocalUriAddressByPort(int port)
        {
            switch (port)
            {
                case KnownServiceNames.BRANELORPort:
                    return "BRANELOR";
                case KnownServiceNames.SSPort:
                    return "SS";
                case KnownServiceNames.WatchdogPort:
                    return "WD";
                case KnownServiceNames.BRANELORFailoverPort:
                    return "MCF";
                default:
                    return "";
            }
        }
        /// <summary>
        /// Establishes the full uri address that points to a remoting service.
        /// </summary>
        /// <param name="address"></param>
        /// <param name="port"></param>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static string GetUri(string address, int port, string serviceName)
        {
            return GetUri(GetUriPrefixByPort(port), address, port, serviceName);            
        }
        /// <summary>
        /// Establishes the full uri address that points to a remoting service, with a specific prefix.
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="address"></param>
        /// <param name="port"></param>
        /// <param name="serviceName"></param>
        /// <returns></returns>
        public static string GetUri(string prefix, string address, int port, string serviceName)
        {
            if (string.IsNullOrEmpty(address))
                address = "localhost";
            string endpoint = address + ":" + port;
            return string.Format("{0}://{1}/{2}", prefix, endpoint, serviceName);           
        }
        /// <summary>
        /// Returns the version of the service.  If unable to do so, returns 0.  This method should normally be used before
        /// a service is used for real functionality.
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        public static double GetServiceVersion(IRemoteService service)
        {
            double oVersion = 0;
            try
            {
                oVersion = service.GetVersion();                
            }
            catch //otherwise, version is still 0
            {                
            }
            return oVersion;
        }

        public static void ExecuteAsync(VoidDelegate method)
        {
            foreach (var param in method.Method.GetParameters())
                if (param.ParameterType.IsByRef)
                    throw new NotSupportedException("ExecuteAsync does not support parameters passed by reference.");
            ThreadPool.QueueUserWorkItem(callStackObj => {
                var parameters = new SecuritySessionParameters(
                    SecuritySessionServices.DefaultContext.Name,                    
                    SecuritySessionAttributes.DeriveSecurityContextFromCurrent,
                    TimeSpan.MinValue);
                using (var keeper = new Belikov.GenuineChannels.Security.SecurityContextKeeper(parameters))
                    try {
                        method();
                    } 
                    catch (Exception ex) {
                        if (ex is ConnectionClosedAfterTimeout || ex is ServerDidNotReply) {
                            var trace = (StackTrace)callStackObj;
                            string cleanTrace = LogWriter.CleanException(trace.ToString());
                            LogWriter.WriteLogEntry("The server timed out when executing the specified method in Remoting.ExecuteAsync()\n" + cleanTrace);
                        }
                        else {
                            LogWriter.WriteLogEntry(ex);
                        }
                    }
            }, new StackTrace());
        }

        public static void ExecuteWithCustomTimeout(int timeoutSeconds, VoidDelegate method, string connectionName)
        {
            var parameters = new SecuritySessionParameters(
                SecuritySessionServices.DefaultContext.Name,
                SecuritySessionAttributes.None,
                TimeSpan.FromSeconds(timeoutSeconds),
                GenuineConnectionType.Persistent,
                connectionName, // specifies connection name to be used for server-side tracking
                TimeSpan.MinValue
            );
            using (var keeper = new SecurityContextKeeper(parameters))
                method();
        }
        public static void ExecuteWithCustomTimeout(int timeoutSeconds, VoidDelegate method)
        {
            ExecuteWithCustomTimeout(timeoutSeconds, method, null);
        }

        /// <summary>
        /// Attempts to disconnect a connection based on the specified exception information.
        /// This will automatically set serviceInfo to null, preventing any subsequent operations.
        /// </summary>
        /// <param name="serviceInfo">The service information. Each service should have its own RemotingInfo object.</param>
        /// <param name="reason">The reason for the connection disruption.</param>
        public static void DisconnectService(ref RemotingInfo serviceInfo, Exception reason)
        {
            if (serviceInfo == null)
                return;
            try
            {
                if (serviceInfo.HostInformation == null || serviceInfo.TransportContext == null)
                    return;
                serviceInfo.TransportContext.KnownHosts.ReleaseHostResources(serviceInfo.HostInformation, reason);
            }
            catch (Exception e)
            {
                LogWriter.WriteLogEntry(e);
            }
            finally
            {
                serviceInfo = null;
            }
        }

        #endregion
        #endregion
    }

    /// <summary>
    /// Stores connection information needed to monitor connections to remoted objects.
    /// </summary>
    [CLSCompliant(false)]
    public class RemotingInfo
    {
        Type objType;
        ITransportContext transportConext;
        HostInformation hostInformation;

        public RemotingInfo(MarshalByRefObject obj)
        {
            this.objType = obj.GetType();
            this.transportConext = GenuineUtility.FetchTransportContextFromMbr(obj);
            this.hostInformation = GenuineUtility.FetchHostInformationFromMbr(obj);
        }
        public RemotingInfo(Type objectType, ITransportContext transContext, HostInformation hostInfo)
        {
            this.objType = objectType;
            this.transportConext = transContext;
            this.hostInformation = hostInfo;
        }

        public ITransportContext TransportContext { get { return transportConext; } }
        public HostInformation HostInformation { get { return hostInformation; } }
        public Type Type { get { return objType; } }

        public override string ToString()
        {
            return String.Format("Type:{0} Host:{1}", objType.Name, Utilities.GetHostAddressFromHostInfo(hostInformation));
        }
    }
}
