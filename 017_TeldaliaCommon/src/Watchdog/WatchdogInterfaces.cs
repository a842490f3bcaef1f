using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Watchdog
{
    /// <summary>
    /// Remote admin API of the watchdog of one machine (WatchdogMonitor.rem).
    /// </summary>
    public interface IWatchdogMonitor : IRemoteService
    {
        WatchedMachine WatchedMachine { get; }
        bool StartProcess(WatchedProcess process);
        bool StartProcess(WatchedProcess process, string processIP);
        bool StopProcess(WatchedProcess process);
        bool StopProcess(WatchedProcess process, string processIP);
        void SetAutoRestart(bool isAutoStart, WatchedProcess process);
        void ReBootServer();
        void PowerOffServer();
        void LogOffServer();
        void RestartMachine();
        ReportResult CreateSystemReport();
        ReportResult CreateSystemReport(string ip);
        IHealthData GetHealthData(WatchableServiceType serviceType, string category);
        IHealthData GetHealthData(WatchableServiceType serviceType, string category, string processIP);
        void NotifyBranelorStartup();
    }

    /// <summary>
    /// The watchdog gateway that gathers every server's watchdog (WatchdogGateway.rem).
    /// </summary>
    public interface IWatchdogGateway
    {
        WatchedMachine GetWatchedMachineByIP(string ip);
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
