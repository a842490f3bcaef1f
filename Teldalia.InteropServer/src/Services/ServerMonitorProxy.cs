using System;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Watchdog;
using Teldalia.Servers.Common.Interfaces;

namespace Teldalia.InteropServer.Services
{
    /// <summary>
    /// Watcher.rem of the Interop Server: the watchdog polls its status, asks for health data and
    /// stops the server through it. Health data and the stop are handed to ServerContext by events.
    /// </summary>
    public class ServerMonitorProxy : MarshalByRefForever, IMonitorProxy, IRemoteService
    {
        const double SERVICE_VERSION = 1.0;

        public event EventHandler ShutdownRequested;
        public event EventHandler<HealthDataEventArgs> QueryHealthData;

        public ProcessStatusInfo GetServiceStatus()
        {
            return new ProcessStatusInfo(ProcessStatus.OK);
        }

        public void StopService()
        {
            EventHandler temp = ShutdownRequested;
            if (temp != null)
            {
                temp(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The category is not used: the Interop Server has one kind of health data.
        /// </summary>
        public IHealthData GetHealthData(string category)
        {
            HealthDataEventArgs e = new HealthDataEventArgs();
            EventHandler<HealthDataEventArgs> temp = QueryHealthData;
            if (temp != null)
            {
                temp(this, e);
            }
            return e.HealthData;
        }

        public bool IsAlive()
        {
            return true;
        }

        public double GetVersion()
        {
            return SERVICE_VERSION;
        }
    }
}
