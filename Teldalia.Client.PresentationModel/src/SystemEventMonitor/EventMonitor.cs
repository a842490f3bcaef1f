/*
 * Enumerations for the system event monitor: per-view user setting keys, per-view command sets, a
 * combined command list, ribbon item identifiers, view modes, setting categories and recording
 * methods. The per-view command enums and EventMonitorCommands are separate types whose shared
 * member names carry different numbers. Mapping between them has to go by name rather than by
 * number.
 */
namespace Teldalia.Client.PresentationModel.SystemEventMonitor
{
    public enum UserAssetHistorySettings
    {
        DetailInfoShowed,
    }

    public enum UserHostStatusSettings
    {
        TreeListLayout,
    }

    public enum UserDeviceStatusSettings
    {
        ServerListShowed,
        TreeListLayout,
        DetailInfoShowed,
        FailuresExpanded
    }

    public enum AssetHistoryCommandEnum
    {
        FullScreen, 
        Save,
        Print,
        ShowDetailInfo,
        SaveAseetHistory,
        PrintAssetHistory,
    }

    public enum HostStatusCommandEnum
    {
        FullScreen,
        ShowNormalView,
        ShowGroupView,
        OpenLogSearch,
        ShowLiveEvent,
        Save,
    }

    public enum DeviceStatusCommandEnum
    {
        FullScreen,
        ShowNormalView,
        ShowGroupView,
        OpenLogSearch,
        ShowDetailInfo,
        ShowLiveEvent,
        RunMasterPassword,
        ShowLiveVideo,
        ShowSetting,
        Save,
        OpenFailureLog,
        OpenHealthCheckLog,
        Refresh,
    }

    public enum LogSearchCommandEnum
    {
        FullScreen,
        Save,
        Print,
    }

    /// <summary>
    /// Same-named members differ by number across the command enums. For example, Save is 1 in
    /// AssetHistoryCommandEnum, 5 in HostStatusCommandEnum, 9 in DeviceStatusCommandEnum and 4
    /// here.
    /// </summary>
    public enum EventMonitorCommands
    {
        FullScreen, ShowNormalView, ShowGroupView, OpenLogSearch, Save, Print, ShowDetailInfo, ShowLiveEvent,
        RunMasterPassword, ShowLiveVideo, ShowSetting, ShowAssetHistory, SaveAseetHistory, PrintAssetHistory, OpenFailureLog,OpenHealthCheckLog, Refresh
    }

    public enum RibbonItemEnum : uint
    {
        ButtonItem_FullScreen,
        CheckItem_NormalView,
        CheckItem_GroupView,
        ButtonItem_DeviceLogSearch,
        ButtonItem_HostLogSearch,
        ButtonItem_DetailInfo,
        ButtonItem_LiveEvent,
        ButtonItem_MasterPassword,
        ButtonItem_Save,
        ButtonItem_Print,
        ButtonItem_LiveVideo,
        ButtonItem_Setting,
        ButtonItem_AHSave,
        ButtonItem_AHPrint,
        ButtonItem_FailureLog,
        ButtonItem_HealthCheck,
        ButtonItem_Refresh,
        /// <summary>
        /// Seventeen items precede it, so CountOfType is 17 while it stays last.
        /// </summary>
        CountOfType
    }
    
    public enum DeviceStatusViewType
    {
        Device,
        DeviceGroup
    }

    public enum HostStatusViewType
    {
        Host,
        HostGroup
    }

    #region Settings
    public enum ClientAppSettingCategory
    {
        General
    }

    /// <summary>
    /// Shares its name with ClientUserSettingCategory in other namespaces; the namespace in scope
    /// decides which type a reference resolves to.
    /// </summary>
    public enum ClientUserSettingCategory
    {
        DeviceStatusHistory, AssetHistotysHistory, HostStatusHistory,
    }

    /// <summary>
    /// None is 0, so the default value of this type is None.
    /// </summary>
    public enum RecordingMethod
    {
        /// <summary> No record </summary>
        None,
        Continuous,
        ConserveContinuous,
        Event,
    }

    public enum ClientAppGeneralSettings
    {
        HealthCheckUsed,
        CMSApplicationPath
    }
    #endregion
}
