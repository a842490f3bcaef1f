namespace Teldalia.Client.Shared.Interfaces
{
    public enum ClientModuleType
    {
        Live,
        Search,
        AlarmManager,
        AlarmDetails,
        Maps,
        Recognition,
        Backup,
        HealthCheck,
        DVRSearch,
        GISModule,
        VES,
        DeviceStatus,
        HostStatus,
        DeviceLogSearch,
        AssetHistory,
        HostLogSearch,
        LPRAlarm,
        /// <summary>
        /// None is not 0 but 17; Live is the default value, and inserting members before None
        /// changes its number.
        /// </summary>
        None,
        SystemLogSearch,
        HealthCheckSearch,
        FailureSearch,
        RiverEye,
        PlateLogManager,
        ConfigManger,
        LicenseManger,
        SystemEventMonitor,
        DataExportMonitor,
        EventPlayer,
        Schedule,
        DatabaseAdmin,
        Login,
        AlarmPage,
        AlarmThumbnails,
        ADSBAlarmManager,
        AreaMonitorAlarmManager,
        DeviceOptions
    }
}
