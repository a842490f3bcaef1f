namespace Teldalia.Client.Shared.Commands
{
    /// <summary>
    /// Members after the explicit 0 are numbered by position. Inserting, removing or reordering a
    /// member renumbers every member after it, which changes any integer value that was stored or
    /// exchanged.
    /// </summary>
    public enum CommandEnum
    {
        /// <summary>
        /// -1 keeps "no command" outside the 0-based range. So default(CommandEnum), which is 0, is
        /// AddSpecificChildDevices, not None.
        /// </summary>
        None = -1,

        AddSpecificChildDevices = 0,
        AddAllChildDevices,
        AddMultipleDevices,
        AddEntity,
        DeleteEntity,
        EditEntity,
        MoveDeviceToServer,
        MoveDeviceToInteropServer,
        MoveCustomGroupToCustomGroup,
        MoveDeviceToCustomGroup,
        MoveDeviceToSite,
        MoveSiteToSiteGroup,
        MoveSiteGroupToSiteGroup,
        CopyDeviceToServer,
        SetGatewayBRANELOR,
        EnableDevice,
        EnableSS,

        SetTop,
        RequestDeviceReconnect,
        RequestKillProcess,

        AddIPDeviceByIPRange,
        DeviceCopy,
        CheckPING,
        ServerInfo,
        AllServerInfo,
        AddDeviceToServer,
        Rename,
        DeleteEntities,

        RequestLogoff,

        InvalidateTreeNode,
        QueryDisplayControl,
        ChangeDisplayLayout,
        ChangeDisplayAllowStretching,
        ChangeDisplayFixedLayout,
        ChangeDisplayLockTiles,

        FullScreen,
        CloseFullScreen,
        NewLayout,
        ClearAllAssignedCameras,
        ShowDockPanel,
        ShowSimpleDisplay,
        OpenBookmark,

        ViewSelected,
        OpenVideoStream,
        CloseVideoStream,
        PauseVideo,

        OpenAudioStream,
        CloseAudioStream,
        Hotspot,
        ExitProgram,
        OpenMap,
        OpenGroupMap,
        OpenYahooToolbar,
        OpenImageToolbar,
        OpenCADToolbar,
        OpenGroupMapToolbar,
        OpenMapViewToolbar,
        YahooMapSearch,
        AddBookmark,
        ProximityCameras,
        ManualRecording,
        SearchInLive,
        IPFinder,
        YahooMapLock,
        MapDivisionViewer,
        HotspotMove,
        CompletedSmartResult,
        LayoutSave,
        ShowHelp,
        MoudleLoadingComplete,
        SelectFirstTile,
        SelectLastTile,
        FocusMainControl,
        UpdateRibbonPage,
        ChangeStream,
        ChangeAllStream,

        ChangeSearchTime,
        SearchPlay,
        SearchBackPlay,
        SearchPlayStop,
        SeekNextFrame,
        SeekPreviousFrame,
        ChangeVolume,

        ChangeSearchPlaySpeed,
        ResizeSearchImage,
        ResetResizedSearchImage,

        SearchAudioPlay,
        SearchAudioPlayStop,
        SelectSearchAudio,

        SearchTimeLine,
        SearchMotion,
        SearchPreview,
        SearchSmart,
        RecordSummaryData,

        AlarmSave,
        AlarmReport,
        ShowAlarmSearch,
        ShowAlarmFilter,
        ChangedTileSize,
        OpenAlarmManager,
        OpenAlarmDetails,
        AlarmManagerStatistic,
        HideAlarmThumbnail,
        ExportAlarm,
        SmartAlarmStatisticReport,

        PrintImage,
        ExportVideo,
        ExportImage,
        ExportViewImage,
        Backup,
        FailoverSearchMode,

        Sequence,
        SequenceStart,
        SequenceStop,
        NewSequence,
        DelSequence,
        SequenceGroup,
        ViewLayout,
        ViewLayoutGroup,
        SwitchViewMode,
        ControlViewLayout,

        PTZMove,
        PTZZoom,
        PTZFocus,
        PTZIris,
        PTZPreset,
        PTZStop,
        PTZTour,
        PTZAutoFocus,

        AllCameraTour,

        /// <summary>
        /// Its value equals the number of members declared above it. That is 130 here, counting
        /// AddSpecificChildDevices = 0 through AllCameraTour = 129. Adding or removing a member
        /// above it shifts this value by one.
        /// </summary>
        CountOfCommands,

        /// <summary>
        /// Numbering continues past CountOfCommands, starting at 131. Members from here down are
        /// therefore not part of that count.
        /// </summary>
        LiveViewerInitialize,
        RemoteSetup,
        FormWindowStateMinimized,
        FormWindowStateMoved,
        FormWindowStateNormal,
        UpdateChangeMachine,

        LoadRecognition,
        SearchRecognition,
        RecognitionDivisionMode,
        RecognitionHomePreset1,
        RecognitionHomePreset2,
        RecognitionHomePreset3,
        RecognitionHomePreset4,
        RecognitionHomePreset5,
        RecognitionHomePreset6,
        RecognitionHomePreset7,
        RecognitionHomePreset8,
        LiveRecognition,
        RecognitionLinkedExternalProgram,
        RecognitionCustomInterval,
        FormKeyUp,
        RecognitionLocalDataView,
        RecognitionLogView,
        AutoRecognitionSetting,
        VisibleAutoRecognitionButtoms,

        StartAutoRecognition,
        StopAutoRecognition,
        AutoRecognitionSchedule,
        RequestDaysOfMonth,
        ResponseDaysOfMonth,
        DVRSearchTime,

        LoadGISWebMap,
        LoadGIS3DMap,
        LoadGISAllMap,
        MoveGISPosition,
        GISRemoveMarker,
        GISRemoveAllMarker,
        GISAddMarker,
        GISUpdateBookmark,
        GISMoveBookmark,
        EditGISMarker,
        EditAutoRadarSetting,
        VisibleGISToolbar,
        AllClosePopup,
        LoadGISConfiguration,
        GISRadar,
        GISAutoRadar,
        GISMenuDeleteFacility,
        GISDistanceMode,
        GISDistanceAreaMode,
        GISAllCameraView,

        GISRadiusSpeed,
        GISArroundDistance,
        GISDetectSpeed,
        GISNormalCameraView,
        GISRecognitionCameraView,
        GISTrackingCameraView,
        GISWasteCameraView,
        GISChildrenCameraView,
        GISFireCameraView,
        GISForestFireCameraView,
        GISLoadCameraView,
        GISParkCameraView,
        GISMultiPurposeCameraView,
        GISNoneCameraView,
        GISNoneFacilityView,

        GISSyncEvent,
        GISRequestRemoteControl,
        GISEditMarker,
        GISChangeConfiguration,
        GISFileImport,
        GISDisplayCarNumber,
        GISShowSmartPolice,
        GISAssignSmartPolice,
        GISSendSmartPolice,
        GISPopup,
        GISSmartCenterMessage,

        GISDeclareMobileAlarm,
        GISShowDeclareMobileData,
        GISSetLines,

        ViewVESData,
        ViewVESWeb,
        ViewVESStatistics,

        EnableOneMoveClick,
        LPRServer,
        FaceRecognitionServer,
        LPRTarget,
        SearchOpenDevices,
        MetaRenderUpdate,
        AutoTracking,

        RadarSearch,

        ChangedCameraNameOSDColor,

        MapZoomIn,
        MapZoomOut,
        FittheMap,
        /// <summary>
        /// Adding a new member after this one keeps all existing values unchanged.
        /// </summary>
        Synchronization,
        ConfigurationChanged,
        UnassignSearchingDevice,
        SearchCloseDevice,
        ForceNextCameraToFailoverServer
    }
}
