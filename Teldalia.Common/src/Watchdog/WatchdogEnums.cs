namespace Teldalia.Common.Watchdog
{
    /// <summary>
    /// Health data a server reports to the watchdog (RecordingStatistics, HealthCheckDatas, ...).
    /// </summary>
    public interface IHealthData
    {
    }

    /// <summary>
    /// A service the watchdog supervises. The servers of this version are named first; the other
    /// names are the ones the watchdog, interop server and clients still use.
    /// </summary>
    public enum WatchableServiceType
    {
        MediaControlServer,
        StorageServer,
        InteropServer,
        LPRServer,
        Service,
        GateApcdService,
        SignalTapService,
        GatherService,
        ServerService,
        StorageService,
        InteropService,
        ContentsReceiveService,
        RecordingServer,
        Teldalia
    }

    /// <summary>
    /// State of a watched process or server as reported to the watchdog.
    /// </summary>
    public enum ProcessStatus
    {
        Undefined,
        NotMonitored,
        OK,
        Normal,
        Started,
        Running,
        Stopped,
        Down,
        Error,
        Fail,
        Failed,
        DataNotFoundWithDB
    }

    /// <summary>
    /// Why a restart rule fires.
    /// </summary>
    public enum RestartType
    {
        NoResponse,
        HighCPU,
        HighNetwork,
        MachineHighCPU,
        MachineHighNetwork,
        ExcessiveServiceRestarts,
        ServiceRestartFailure,
        ExternalProcess
    }

    /// <summary>
    /// Kind of a watched process: a Teldalia service or an outside executable.
    /// </summary>
    public enum WatchedProcessType
    {
        WatchableService,
        ExternalExecutable,
        Teldalia,
        TeldaliaProcess,
        External,
        Service,
        WatchdogService
    }
}
