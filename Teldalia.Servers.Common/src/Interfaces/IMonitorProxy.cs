/*
 * Declares a watchable service that can be stopped and asked for health data by category.
 */
using System.Net.Sockets;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;

using Teldalia.Common.Net;
using Teldalia.Common.Watchdog;

namespace Teldalia.Servers.Common.Interfaces
{
    public interface IMonitorProxy : IWatchableService
    {
        void StopService();

        IHealthData GetHealthData(string category);
    }
}
