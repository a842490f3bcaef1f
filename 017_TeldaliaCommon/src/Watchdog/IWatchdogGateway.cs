using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Watchdog
{
    /// <summary>
    /// Remote API of the gateway watchdog (WatchdogGateway.rem), which gathers the machines and
    /// statistics of every server's watchdog.
    /// </summary>
    public interface IWatchdogGateway : IRemoteService
    {
        WatchedMachine GetWatchedMachineByIP(string ip);
    }
}
