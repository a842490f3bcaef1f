/*
 * Adds switching logging on or off per log type to the monitor proxy.
 */
using Teldalia.Common.VideoSystem.Services;

namespace Teldalia.Servers.Common.Interfaces
{
    public interface ISSMonitorProxy : IMonitorProxy
    {
        void EnableLogging(CoreService.LogType logType, bool enable);
    }
}
