using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Watchdog
{
    /// <summary>
    /// The watchdog gateway that gathers every server's watchdog (WatchdogGateway.rem).
    /// </summary>
    public interface IWatchdogGateway : IRemoteService
    {
        WatchedMachine GetWatchedMachineByIP(string ip);
        SortedBindingList<WatchedMachine> GetWatchedMachines();
    }

    /// <summary>
    /// Receives the watchdog's update notices.
    /// </summary>
    public interface IMonitorEventReceiver
    {
        void OnResourceInfoUpdated();
        void OnProcessInfoUpdated();
    }
}
