/*
 * Wraps a GenuineChannels TCP channel registered with .NET Remoting. Each instance gets the prefix
 * "gtcp" plus the lowest number no other live instance holds, tracked in a static list. The
 * constructor reserves the number, registers a tracking handler and registers the channel; Dispose
 * undoes all three. ReleaseHostResources passes host cleanup to the channel's known-host table,
 * taking the host either directly or from a remote object proxy.
 */
using System;
using System.Collections;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Services;
using System.Collections.Generic;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;
using Teldalia.InteropServer.Properties;
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.DotNetRemotingLayer;
using Belikov.GenuineChannels.GenuineTcp;
using Belikov.GenuineChannels.TransportContext;

namespace Teldalia.InteropServer.Services
{
    /// <summary>
    /// Represents a client channel using the tcp protocol.
    /// </summary>
    public class ClientTcpChannel : IDisposable
    {
        #region Fields

        /// <summary>
        /// Holds the numbers in use in ascending order. Every read and write happens under a lock
        /// on the list itself.
        /// </summary>
        private static List<int> channelIndexs = new List<int>();

        private GenuineTcpChannel tcpChannel;

        private int channelIndex;

        private TrackingHandler trackingHandler;

        #endregion

        #region Constructors

        /// <summary>
        /// Picks the first channel number missing from the list, counting from 0: with 0, 1 and 3
        /// in the list it picks 2. The number picked is added to the list and removed again on Dispose.
        /// </summary>
        public ClientTcpChannel()
        {
            int newChannelNum = 0;
            lock (channelIndexs)
            {
                foreach (int index in channelIndexs)
                {
                    if (newChannelNum < index)
                    {
                        break;
                    }
                    newChannelNum++;
                }
                // Inserting at index newChannelNum keeps the list sorted, because every number
                // below it is already at indices 0 to n-1. Trace with 0, 1, 3: the count goes 0 to
                // 1 to 2, then 3 > 2 breaks, and 2 is inserted at index 2, giving 0, 1, 2, 3.
                channelIndexs.Insert(newChannelNum, newChannelNum);
            }
            channelIndex = newChannelNum;
            RegisterChannel(newChannelNum);
        }

        #endregion

        #region Properties

        public GenuineTcpChannel Channel
        {
            get { return tcpChannel; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The tracking handler is registered with the remoting tracking services before the
        /// channel, and Dispose removes it again.
        /// </summary>
        private void RegisterChannel(int channelNumber)
        {
            TrackingHandler handler = new TrackingHandler();
            TrackingServices.RegisterTrackingHandler(handler);
            trackingHandler = handler;

            IDictionary channelParameters = new Hashtable();
            channelParameters["ReconnectionTries"] = 0;
            channelParameters["PersistentConnectionSendPingAfterInactivity"] = "5000";
            channelParameters["ClosePersistentConnectionAfterInactivity"] = "30000";
            channelParameters["MaxQueuedItems"] = "5000";
            channelParameters["MaxContentSize"] = "50000000";
            channelParameters["MaxTotalSize"] = "50000000";
            channelParameters["NoSizeChecking"] = "true";
            // A new GUID name lets several instances register side by side without a name clash.
            channelParameters["name"] = Guid.NewGuid().ToString();
            channelParameters["prefix"] = String.Format("gtcp{0}", channelNumber);
            // The timeout key is added only for a positive setting, whose value is multiplied by
            // 1000; otherwise it is left out.
            if (Settings.Default.InvocationTimeout > 0)
            {
                channelParameters["InvocationTimeout"] = (Settings.Default.InvocationTimeout * 1000).ToString();
            }

            tcpChannel = new GenuineTcpChannel(Guid.NewGuid(), channelParameters, null, null);
            // A registration failure is only logged. The instance still holds the channel, and
            // Dispose still unregisters it.
            try
            {
                ChannelServices.RegisterChannel(tcpChannel, false);
            }
            catch
            {
                LogWriter.WriteLogEntry("Unable to register channel. Channel may already be registered.");
            }
        }

        public void ReleaseHostResources(HostInformation hostInformation, Exception reason)
        {
            // Returns without action while the channel has no transport context.
            if (tcpChannel.ITransportContext == null)
            {
                return;
            }
            tcpChannel.ITransportContext.KnownHosts.ReleaseHostResources(hostInformation, reason);
        }

        public void ReleaseHostResources(MarshalByRefObject marshalByRefObject, Exception reason)
        {
            // Resolves the host behind a remote object's proxy; if none is found, nothing is
            // released.
            HostInformation hostInformation = GenuineUtility.FetchHostInformationFromMbr(marshalByRefObject);
            if (hostInformation == null)
            {
                return;
            }
            ReleaseHostResources(hostInformation, reason);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            if (trackingHandler != null)
            {
                TrackingServices.UnregisterTrackingHandler(trackingHandler);
                trackingHandler = null;
            }
            lock (channelIndexs)
            {
                // Frees the number for the next instance, which may pick it again as the lowest
                // gap.
                channelIndexs.Remove(channelIndex);
            }
            ChannelServices.UnregisterChannel(tcpChannel);
        }

        #endregion
    }
}
