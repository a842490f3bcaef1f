using System;
using System.Collections;
using System.Collections.Generic;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.GenuineTcp;
using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;
using Teldalia.Watchdog.Properties;

namespace Teldalia.Watchdog.Services
{
    public class ClientTcpChannel : IDisposable
    {
        private static List<int> channelIndexs = new List<int>();
        GenuineTcpChannel tcpChannel;
        int channelIndex;
        TrackingHandler trackingHandler;
        public ClientTcpChannel()
        {
            int channelNumber = 0;
            lock (channelIndexs)
            {
                foreach (int num in channelIndexs)
                {
                    if (channelNumber < num)
                        break;
                    channelNumber++;
                }
                channelIndexs.Insert(channelNumber, channelNumber);
            }
            channelIndex = channelNumber;
            RegisterChannel(channelNumber);
        }

        public GenuineTcpChannel Channel
        {
            get { return tcpChannel; }
        }

        private void RegisterChannel(int channelNumber)
        {
            // register common Tracking Handler
            trackingHandler = new TrackingHandler();
            System.Runtime.Remoting.Services.TrackingServices.RegisterTrackingHandler(trackingHandler);

            // register channel
            IDictionary properties = new Hashtable();
            properties["ReconnectionTries"] = 0;
            properties["PersistentConnectionSendPingAfterInactivity"] = "5000";
            properties["ClosePersistentConnectionAfterInactivity"] = "30000";
            properties["MaxQueuedItems"] = "5000";
            properties["MaxContentSize"] = "50000000";
            properties["MaxTotalSize"] = "50000000";
            properties["NoSizeChecking"] = "true";
            properties["name"] = Guid.NewGuid().ToString();
            properties["prefix"] = string.Format("gtcp{0}", channelNumber);
            if (Settings.Default.InvocationTimeout > 0)
                properties["InvocationTimeout"] = (Settings.Default.InvocationTimeout * 1000).ToString();

            tcpChannel = new GenuineTcpChannel(Guid.NewGuid(), properties, null, null);
            try
            {
            	System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(tcpChannel, false);
            }
            catch
            {
            	LogWriter.WriteLogEntry("Unable to register channel. Channel may already be registered.");
            }
        }

        /// <summary>
        /// Disconnect from the specific host, in order to close all the connections with it and recycle its thread resources.
        /// </summary>
        /// <param name="hostInformation">HostInformation that corresponds to the host for disconnecting.</param>
        /// <param name="reason">The reason for releasing the host.</param>
        public void ReleaseHostResources(HostInformation hostInformation, Exception reason)
        {
            if (tcpChannel.ITransportContext == null)
                return;
            tcpChannel.ITransportContext.KnownHosts.ReleaseHostResources(hostInformation, reason);
        }

        /// <summary>
        /// Disconnect from the specific host, in order to close all the connections with it and recycle its thread resources.
        /// </summary>
        /// <param name="marshalByRefObject">The MarshalByRef object that corresponds to the host for disconnecting.</param>
        /// <param name="reason">The reason for releasing the host.</param>
        public void ReleaseHostResources(MarshalByRefObject marshalByRefObject, Exception reason)
        {
            HostInformation host = GenuineUtility.FetchHostInformationFromMbr(marshalByRefObject);
            if (host == null)
                return;

            ReleaseHostResources(host, reason);
        }

        public void Dispose()
        {
            if (trackingHandler != null)
            {
                System.Runtime.Remoting.Services.TrackingServices.UnregisterTrackingHandler(trackingHandler);
                trackingHandler = null;
            }
            lock (channelIndexs)
            {
                channelIndexs.Remove(channelIndex);
            }
        	System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(tcpChannel);
        }
    }
}
