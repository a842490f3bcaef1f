/*
 * Exposes a monitoring interface for the storage server by wrapping another ISSMonitorProxy.
 * Status, health data, logging switches and stop requests are passed straight through, while
 * IsAlive and GetVersion answer locally.
 */
using System;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Watchdog;
using LogType = Teldalia.Common.VideoSystem.Services.CoreService.LogType;
using Teldalia.Common.Generic;
using Teldalia.Servers.Common.Interfaces;

namespace Teldalia.Servers.StorageServer.Services {
    public class SSMonitorProxy : MarshalByRefForever, ISSMonitorProxy {
        /// <summary>
        /// Service Version : 1.0 .....
        /// </summary>
        const double SERVICE_VERSION = 1.0;

        private ISSMonitorProxy _serverMonitorProxy = null;

        /// <summary>
        /// The wrapped proxy is stored as given; if it is null, every forwarding method throws
        /// NullReferenceException.
        /// </summary>
        public SSMonitorProxy(ISSMonitorProxy serverMonitorProxy) {
            _serverMonitorProxy = serverMonitorProxy;
        }

        public ProcessStatusInfo GetServiceStatus() {
            return _serverMonitorProxy.GetServiceStatus();
        }

        /// <summary>
        /// Answers true without consulting the wrapped proxy, so a successful call only shows that
        /// this object is reachable.
        /// </summary>
        public bool IsAlive() {
            return true;
        }

        public double GetVersion() {
            return SERVICE_VERSION;
        }

        public void StopService() {
            _serverMonitorProxy.StopService();
        }

        public IHealthData GetHealthData(string category) {
            return _serverMonitorProxy.GetHealthData(category);
        }

        public void EnableLogging(LogType logType, bool enable) {
            _serverMonitorProxy.EnableLogging(logType, enable);
        }
    }
}
