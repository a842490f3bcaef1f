using Teldalia.Common.Interfaces;
using Teldalia.Common.Net;

namespace Teldalia.Common.Watchdog
{
    /// <summary>
    /// Remote API of a machine's watchdog (WatchdogMonitor.rem): its processes, health data and
    /// system report.
    /// </summary>
    public interface IWatchdogMonitor : IRemoteService
    {
        WatchedMachine WatchedMachine { get; }

        SmtpInfo SmtpSettings { get; }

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
}
