using System;

namespace Teldalia.Common.Client
{
    /* The name meanings
     * Item is a basic item, i.e. Camera
     * Server is a Control or Storage Server
     * Node is a node/folder("Group") in a tree
     * Entity is a general type.  Could be a camera OR a group of cameras, etc.
     */

    // IMPORTANT!
    // PLEASE DO NOT CHANGE THE ORDER OF ITEMS WITHOUT UPDATING THE DATA COMPARE ALSO!!
    [Serializable]
    public enum TeldaliaNodeType
    {
		/// <summary>
		/// Members carry implicit values counted from zero, and the type is Serializable, so
		/// inserting, removing or reordering members shifts every later value and breaks stored or
		/// serialized data. Append new members only at the end.
		/// </summary>
		Undefined,
        Unassigned,
        TempListItem,
        MediaControlServer,
        MediaControlServerGroup,
        StorageServer,
        StorageServerGroup,
        InteropServer,
        InteropServerGroup,
        LPRServer,
        LPRServerGroup,
        RemoteGateway,
        RemoteGatewayGroup,
        IPCamera,
        AnalogCamera,
		DVR,
		VideoServer,
        /// <summary>
        /// Declared position, not the name, fixes the value, so this stays between VideoServer and
        /// TrackingGroup.
        /// </summary>
        AVR,	// Analog Video Recorder (i.e. VHS player)
        TrackingGroup,
        View,
        ViewGroup,
        YahooMap,
        YahooMapGroup,
        CADMap,
        CADMapGroup,
        ImageMap,
        ImageMapGroup,
        URLMap,
        URLMapGroup,
        NaverMap,
        NaverMapGroup,
        DaumMap,
        DaumMapGroup,
        Marker,
        Map,
        MapOrgGroup,	// Organization of Maps by Ordinal
        CustomGroup,
        TopCustomGroup,
        Site,
        SiteGroup,
        TopSiteGroup,
        Relay,
        Sensor,
        Role,
        User,
        DefaultPermissions,
        RoleGroup,
        UserGroup,
        UserRole,
        AdvancedSchedule,
        Schedule,
        AdvancedTemplateSchedule,
        TemplateSchedule,
        ScheduledSchedule,
        ScheduleGroup,	// There can only be one top most Schedule Group
        StandardTemplateScheduleGroup,
        AdvancedTemplateScheduleGroup,
        AudioIn,
        AudioOut,
        EventAction,
        ActionGroup,
        EventGroup,	// Events are always shown in their EventGroup
        MacroGroup,
        AlarmGroup,
        GeneralActionGroup,
        RecordingActionGroup,
        NetworkDeviceActionGroup,
        CameraActionGroup,
        RelayActionGroup,
        UserActionGroup,
        SensorActionGroup,
        BRANELORActionGroup,
        SSActionGroup,
        MacroActionGroup,
        Macro,
        Alarm,
        MacroActionItem,
        ActionType,
        GeneralEventGroup,
        GeneralEvent,
        DeviceEventGroup,
        DeviceEvent,
        NetworkDeviceEvent,
        CameraEvent,
        AudioEvent,
        SensorEvent,
        RelayEvent,
        ServerEventGroup,
        ServerEvent,
        BRANELOREvent,
        SSEvent,
        UserEventGroup,
        UserEvent,
        ScheduleEventGroup,
        ScheduledEvent,
        TopEmergencyGroup,
        EmergencyGroup,
        EmergencyAgentGroup,
        EmergencyAgent,
        FixedDrive,
        RemovableDrive,
        NetworkDrive,
        RamDrive,
        UndefinedDrive,
        GhostVolumeInformation,
        AllMediaGroup,
        NormalMediaGroup,
        GhostMediaGroup,
        RecordingStorage,
        RecordingSpace,
        RecordingDevice,
        BookmarkGroup,
        Bookmark,
        ActionLog,
        NetworkFolder,
        NetworkMediaGroup,
        SMTPSetting,
        ActionItem,
        EventInstance,
        RecordingSchedule,
        AlarmPriority,
        AlarmCategory,
        ExportSetting,
        DeviceModel,
        NetworkDeviceModel,
        ActionTaken,
        AlarmStatus,
        AlarmResources,
        Manufacturer,
        Sequence,
        SequenceGroup,
        ViewLayout,
        ViewLayoutGroup,
        SequenceViews,
        SharedFileGroup,
        OSDProperties,
        PTZPreset,
        PTZAuxiliary,
        PTZPresetTour,
        ServerMachine,
        EventTypeSetting,
        License,
        FailoverHistory,
        GlobalSystemSettings,
		/// <summary>
		/// The later members were appended after the original list, keeping every earlier value
		/// unchanged; new kinds belong after ServerChannel.
		/// </summary>
		FacilityType,			/* 2008-10-11 Add for facility management */
		FacilityAttribute,		/* 2008-10-24 Add for facility management */
		GISBookmark,
		GISSafetyService,		/* 2008-12-10 Add for safety service */
		SmartPolice,
		Event,
		Action,
		Permission,
		/* 2009-01-08 Add -- Viewer Global Command */
		AdminTool,
		Face,					/* 2009-01-30 Add for face recognition */
		ViewerServiceCode,
		ServiceCode,
		Recognition,
		VesSettings,			/* 2009-03-26 Add for video export shared settings */
		Host,
		EndPointLog,
		EventLog,
		HostGroup,
		SMSSettings,			/* 2009-12-15 Add for SMS Settings */
		FaceSettings,			/* 2009-12-20 Add for Face Detection-Setting */
		CommonSettings,
		/// <summary>
		/// Add any new node type after this member so existing values keep their numbers.
		/// </summary>
		ServerChannel,           // server channel type
		ProcessInformation,
		SundataBase,
		MetaDevice,
		UnknownOnvifDevice,
		GoogleMapNode,
		AtlasMapNode,
		BingMapNode,
		OceanMapNode,
		StealthCommandGroup,
		True3DMap,
		Decoder,
		NVR,
		Video,
		DiscoveryDecoder,
		DiscoveryEncoder,
		UnknownServerOrDevices,
		External,
		AlarmDefinition,
		IOBoard,
		Display,
		SwitchDevice,
		RouterDevice,
		SignalBlock,
		PermissiveBlock,
		RegionLanguages,
		Language,
		MasterScheduleDateConfig,
		TemplateScheduleDayOfWeekConfig,
		TemplateScheduleDateConfig
    }
}
