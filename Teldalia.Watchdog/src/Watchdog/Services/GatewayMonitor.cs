/*
 * Polls the local gateway on a timer and exposes a remoting health check. The constructor starts a
 * timer that fires at once and then once per period. Each tick calls CheckGateway, which activates
 * the remote watchable service on localhost port 8738 and reports whether its status is Started.
 * RegisterGateway keeps the latest gateway reference and accumulates the servers it was registered
 * with.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Watchdog;
using System.Threading;
using Teldalia.Watchdog.Properties;

namespace Teldalia.Watchdog.Services
{
    /// <summary>
    /// Periodically checks that the local gateway service is started.
    /// </summary>
    public class GatewayMonitor : MarshalByRefForever, IRemoteService
    {
        private const double SERVICE_VERSION = 1.0;

        private WatchdogGateway gateway = null;
        private System.Threading.Timer timer = null;

        private List<Server> servers = new List<Server>();

        public GatewayMonitor()
        {
            int pollingFrequency = 10; // By default, polling frequency is 10 seconds
            try
            {
                pollingFrequency = Settings.Default.ResourcePollingFrequencyMS;
            }
            catch { }

            // The setting is multiplied by 1000, so the default of 10 gives a 10,000 ms period; a
            // due time of 0 runs the first check immediately.
            timer = new System.Threading.Timer(new TimerCallback(this.MonitorResources), null, 0, pollingFrequency * 1000);
        }

        private void MonitorResources(object state)
        {
            CheckGateway();
        }


        public void RegisterGateway(WatchdogGateway gatewayService, Server server)
        {
            gateway = gatewayService;
            // Servers are appended on each call with no duplicate check, while the gateway
            // reference is replaced.
            this.servers.Add(server);
        }

        #region Remoting service
        ///<summary>
        /// Tell whether or not Monitoring service is started correctly.
        ///</summary>
        public bool IsAlive()
        {
            return true;
        }

        public double GetVersion()
        {
            return SERVICE_VERSION;
        }
        #endregion

        public bool CheckGateway()
        {
            try
            {
                RemotingInfo re;
                var gw = Remoting.ActivateRemotedService<IWatchableService>("localhost", 8738, "Watcher.rem", out re);
                var ps = gw.GetServiceStatus();
                return ps.Status == ProcessStatus.Started;
            }
            catch (Exception e)
            {
                WatchdogLogWriter.LogWriter("Unable to contact the Gateway on port " + 8738, e, LogType.Error);
            }

            return false;
        }
    }
}
