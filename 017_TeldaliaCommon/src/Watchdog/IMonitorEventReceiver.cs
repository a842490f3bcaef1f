namespace Teldalia.Common.Watchdog
{
    /// <summary>
    /// Client sink that the watchdog monitor calls after it refreshes its resource and process
    /// monitoring data (WatchdogMonitor.SubscribeToMonitorEvents).
    /// </summary>
    public interface IMonitorEventReceiver
    {
        void OnResourceInfoUpdated();

        void OnProcessInfoUpdated();
    }
}
