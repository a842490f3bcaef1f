/*
 * Enumerations for the remote client: application and user setting categories, the setting keys
 * within each category, and ribbon command identifiers. Some category values are pinned explicitly
 * while the rest follow implicit numbering, so the numbers stored or compared depend on member
 * order. Only enum types are declared here.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace Teldalia.Client.PresentationModel.RemoteClient
{
    #region AppSettings
    /// <summary>
    /// Undefined is 0 and SerialPort is pinned to 4, so its number stays 4 even if members are
    /// added between them.
    /// </summary>
    public enum ClientAppSettingCategory
    {
        Undefined,

        SerialPort = 4
    }
    #endregion

    #region UserSettings

    /// <summary>
    /// Numbering mixes explicit and implicit values: Undefined is 0 and ResourceMeter through
    /// Display are 1 to 3. Then 4 is skipped, Streaming is 5 and Recording is 6.
    /// </summary>
    public enum ClientUserSettingCategory
    {
        Undefined,

        ResourceMeter = 1,
        ClientOption = 2,
        Display = 3,
        Streaming = 5,
        Recording = 6,

        /// <summary>
        /// Device has no explicit value, so it takes one more than Recording, giving 7; changing
        /// Recording's value moves Device too.
        /// </summary>
        Device,

        LiveModule = 1000,
        /// <summary>
        /// SearchModule is implicitly one past LiveModule, so it is 1001.
        /// </summary>
        SearchModule,
    }

    public enum DeviceSettings
    {
        CameraSetting
    }

    public enum ResourceMeterSettings
    {
        CPUNormalColor,
        CPUCautionColor,
        CPUWarningColor,

        MemNormalColor,
        MemWarningColor,

        NetNormalColor,
    }

    /// <summary>
    /// All sixteen keys are numbered implicitly from UseGDIMode = 0 to
    /// UseFaceRecognitionServerInLiveViewer = 15, so adding a key anywhere but the end renumbers
    /// every key after it.
    /// </summary>
    public enum DisplaySettings
    {
        UseGDIMode,
        UseDisplayToolbar,
        AllowStretching,
        FixedLayout,
        StartingViewer,

        StartingViewerID,
        StartingSecondLiveViewerID,
        StartingViewerFullScreen,
        StartingSecondLiveViewer,
        SecondViewerMoudle,

        UseRecognitionInLiveViewer,
        SecondViewerMoudleType,
        TreeViewMode,
        LockTiles,
        UseLPRServerInLiveViewer,

        UseFaceRecognitionServerInLiveViewer
    }

    public enum ClientOptionSettings
    {
        LastPageIndex,
        ImageFilePath,
    }

    public enum RecordingSettings
    {
        Path,
        Disk,
    }

    public enum SerialPortSettings
    {
        Protocol,
        ProtocolSetting,
        PortNumber,
        DataBits,
        Parity,
        StopBits,
        BaudRate,
        UseJoystick,
    }

    /// <summary>
    /// Ribbon item identifiers backed by uint and numbered from 0 in declaration order.
    /// </summary>
    public enum RibbonItemEnum : uint
    {
        SubItem_Layout,
        ButtonItem_FullScreen,
        CheckItem_Stretching,
        CheckItem_FixedLayout,
        ButtonItem_ClearAll,
        ButtonItem_Print,
        ButtonItem_ExportImage,
        ButtonItem_ExportViewImage,
        ButtonItem_LivePTZ,
        ButtonItem_Hotspot,
        CheckItem_LockTile,
        ButtonItem_LiveSearch,
        ButtonItem_LiveAlarm,
        ButtonItem_UndockModule,
        ButtonItem_Effects,
        ButtonItem_ExportVideo,
        ButtonItem_Bookmark,
        ButtonItem_Alarm,
        ButtonItem_Map,
        ButtonItem_Recognition,
        CheckItem_LockYahooMap,
        ButtonItem_SaveLayout,
        ButtonItem_ConfigManager,
        ButtonItem_SystemEventMonitor,
        ButtonItem_AdminTool,
        ButtonItem_Search,
        ButtonItem_MapDivisionViewer,
        ButtonItem_VideoDetection,
        ButtonItem_LiveRecognition,
        ButtonItem_AutoTracking,
        ButtonItem_ManualTracking,
        ButtonItem_YahooMapSearch,
        ButtonItem_DVRSearch,
        ButtonItem_Ves,
        CheckItem_MoveChannel,
        CheckItem_MoveClick,
        ButtonItem_Recognitions,
        ButtonItem_DirectLPR,
        ButtonItem_LPRServer,
        ButtonItem_FaceRecognition,
        CheckItem_LPRTarget,
        ButtonItem_AutoRecognitionSetting,
        CheckItem_FailoverSearch,
        CheckItem_SearchTimeLine,
        CheckItem_SearchPreview,
        CheckItem_SearchMotion,
        CheckItem_SearchSmart,
        ButtonItem_MapZoomIn,
        ButtonItem_MapZoomOut,
        ButtonItem_FitTheMap,
        ButtonItem_Synchornization,
        ButtonItem_RemoteSetup,
        CheckItem_DefaultStream,
        CheckItem_Stream1,
        CheckItem_Stream2,
        ButtonItem_AllDefaultStream,
        DockSmartResult,
        AirSyncUpload,
        AirSyncExport,
        AirSyncRecognition,
        PlatePushMode,
        PlateRecognition,
        AutoDetection,
        ShowMobileVideo,
        RecognitionService,
        RecognitionToolbar,
        /// <summary>
        /// Sixty-six items precede it, so CountOfType is 66 and equals the number of ribbon items
        /// as long as it remains last.
        /// </summary>
        CountOfType
    }

    /// <summary>
    /// Buffering times come as min/max pairs for PTZ and fixed cameras, with implicit numbering
    /// from 0.
    /// </summary>
    public enum StreamingSettings
    {
        AutoSeletHighResolution,
        MinPTZCameraBufferingTime,
        MaxPTZCameraBufferingTime,
        MinFixCameraBufferingTime,
        MaxFixCameraBufferingTime,
    }
    #endregion

}
