/*
 * Hosts the remoting objects the watchdog itself publishes: a monitor, created with the manager,
 * and a gateway created on demand from a data store and server ID. Construction registers a server
 * channel on port 8735 and asks the firewall to allow the watchdog executable. Each Start method
 * publishes its object by URI and sets a flag. The matching Stop disconnects the object and clears
 * the flag, so repeated Start or Stop calls do nothing. Dispose stops both services, disposes the
 * monitor, then unregisters the channel.
 */
using Belikov.GenuineChannels;
using Belikov.GenuineChannels.GenuineTcp;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Servers.Common.Security;
using Teldalia.Watchdog.DataObjects;
using System.Runtime.Remoting;
using System;

namespace Teldalia.Watchdog.Services
{
    /// <summary>
    /// Manages remoted services that are provided by the watchdog itself. This is different from monitored services
    /// which are started or remotely contacted by the watchdog service.
    /// </summary>
	public class LocalServiceManager : IDisposable
    {
        private const string SERVER_CHANNEL_NAME = "Watchdog";

        private WatchdogGateway gatewayService;
        private WatchdogMonitor monitorService = new WatchdogMonitor();
        private GenuineTcpChannel channel = null;

        private bool isBasicServiceStarted = false;
        private bool isGatewayServiceStarted = false;

        public LocalServiceManager()
        {
            RegisterChannel();
        }

        public WatchdogMonitor MonitorService
        {
            get { return monitorService; }
        }

        public WatchdogGateway GatewayService
        {
            get { return gatewayService; }
        }

        public bool IsBasicServiceStarted
        {
            get { return isBasicServiceStarted; }
        }

        public bool IsGatewayServiceStarted
        {
            get { return isGatewayServiceStarted; }
        }

        private void RegisterChannel()
        {
            try
            {
                // If registration throws or returns a channel of another type, channel stays null
                // and UnregisterChannel later skips it; the firewall step below still runs.
                channel = Remoting.RegisterServerChannel(8735,
                    SERVER_CHANNEL_NAME,
                    RemotingChannelType.Default) as GenuineTcpChannel;
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "FAILED to Register Server Channels! the error is {0}", ex);
            }

            try
            {
                Firewall.AuthorizeApplication(string.Format("{0} Watchdog", "Pivot Pro"), GlobalProperties.WatchdogPath);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "FAILED to Add Remoting Port exception to Windows Firmwall : Exception={0}", ex.Message);
            }
        }

        private void UnregisterChannel()
        {
            if (channel == null)
                return;

            try
            {
                Remoting.UnregisterChannel(channel);
            }
            catch (Exception ex)
            {
                LogWriter.ErrorWrite(GetType(), "Can't unregister channel. the error is {0}", ex);
            }
            // Cleared even when unregistering failed, so a second call returns at once.
            channel = null;
        }

        public void StartBasicServices()
        {
            if (isBasicServiceStarted)
                return;

            monitorService.StartMonitor();
            // The monitor is started before it is published, so remote callers reach an already
            // started monitor.
            System.Runtime.Remoting.RemotingServices.Marshal(monitorService, "WatchdogMonitor.rem");

            isBasicServiceStarted = true;
            LogWriter.InfoWrite(GetType(), "Basic services started");
        }

        public void StopBasicServices()
        {
            if (!isBasicServiceStarted)
                return;

            // Disconnecting only withdraws the object from remoting; the same instance is reused
            // if StartBasicServices runs again, and it is disposed only in Dispose.
            System.Runtime.Remoting.RemotingServices.Disconnect(monitorService);
            isBasicServiceStarted = false;
            LogWriter.InfoWrite(GetType(), "Basic services stopped");
        }

        public void StartGatewayServices(WatchdogDataStore dataStore, int serverID)
        {
            if (isGatewayServiceStarted)
                return;

            // A new gateway is built on every start, bound to the given store and server ID.
            gatewayService = new WatchdogGateway(dataStore, serverID);
            System.Runtime.Remoting.RemotingServices.Marshal(gatewayService, "WatchdogGateway.rem");

            isGatewayServiceStarted = true;
            LogWriter.InfoWrite(GetType(), "Gateway services started");
        }

        public void StopGatewayServices()
        {
            if (!isGatewayServiceStarted)
                return;

            if (gatewayService != null)
            {
                try
                {
                    // A failed disconnect is logged, but the gateway is still disposed and
                    // dropped, so the next start builds a fresh one.
                    System.Runtime.Remoting.RemotingServices.Disconnect(gatewayService);
                }
                catch (Exception ex)
                {
                    LogWriter.ErrorWrite(GetType(), "Error raised when disconnect hosts of remoting service. the error is {0}", ex);
                }
                gatewayService.Dispose();
                gatewayService = null;
            }

            isGatewayServiceStarted = false;
            LogWriter.InfoWrite(GetType(), "Gateway services stopped");
        }

        public void StopServices()
        {
            StopBasicServices();
            StopGatewayServices();
        }

        public void Dispose()
        {
            // Services are stopped before the monitor is disposed and before the channel they are
            // reached through is removed.
            StopServices();
            monitorService.Dispose();
            UnregisterChannel();
        }
    }
}
