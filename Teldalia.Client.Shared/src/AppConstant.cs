/*
 * Declares enums, delegates and one struct shared across the client, covering dock panels, entity
 * and config node kinds, PTZ and lens commands, settings keys and callback signatures. Most enums
 * number their members implicitly from 0, so inserting or reordering a member shifts every later
 * value.
 */
using System;
using System.Collections.Generic;

namespace Teldalia.Client.Shared
{
    public enum TransparencyMode
    {
        ColorKeyTransparent,
        ColorKeyOpaque
    }

    public enum PlayModeEnum
    {
        None,
        Forward,
        Backward
    }

    /// <summary>
    /// Takes the command-line arguments as a list of strings and answers with a bool.
    /// </summary>
    public delegate bool StartRequestHandler(List<string> cmdLineArgs);

    public enum ConfigNodeType
    {
        None, MediaControlServer, StorageServer, IPCamera, DVR, VideoServer, AnalogCamera, User, Role, CustomGroup, Schedule, Audio, Sensor, Relay, EventAction, ServerEvent, DeviceEvent, CustomGroupEvent, UserEvent, RoleEvent, ScheduleEvent
    }

    /// <summary>
    /// [Flags] gives each panel its own bit, so panels combine with |; for example PTZ | Search |
    /// Alarms = 1 + 4 + 8 = 13, and None (0) means no panel.
    /// </summary>
    [Flags]
    public enum ClientDockPanelType
    {
        None = 0,
        PTZ = 1,
        Hotspot = 2,
        Search = 4,
        Alarms = 8,
        Metadata = 16,
        Bookmarks = 32,
        SearchAlarms = 64,
        Playback = 128,
        AlarmStatus = 256,
        Maps = 512,
        SmartSearch = 1024,
        DetectionCamera = 2048,
        FailoverSearch = 4096,
        VesSearch = 8192,
        DetailInfo = 16384,
        LiveEvent = 32768,
        LiveVideo = 65536,
        RemoteClient = 131072,
        Help = 262144,
        TakePhoto = 524288,
        CustomGroup = 1048576,
        ImageList = 2097152,
        SystemView = 4194304,
        TriggerPanel = 8388608
    }

    /// <summary>
    /// None = -1 puts Camera at 0, so CountOfEntity comes out as 10, the number of members from
    /// Camera through UserRoles.
    /// </summary>
    public enum Entities
    {
        None = -1,
        Camera = 0,
        Device,
        DeviceConnection,
        DeviceModel,
        DeviceType,
        Location,
        CustomGroup,
        User,
        UserDevicePermission,
        UserRoles,
        CountOfEntity
    }

    public enum VideoManagerBackgroundImage
    {
        /// <summary>
        /// Hidden takes Normal's value, so both are 1 and a test for one matches the other. Loading
        /// jumps to 4, so no member has the value 3, and White, Gray, AutoCenter and Visible follow
        /// as 5 to 8.
        /// </summary>
        None = 0, Normal, NoSignal, Hidden = Normal, Loading = 4,
        White,
        Gray,
        AutoCenter,
        Visible
    }

    public enum GeneralSettings
    {
        SkinName,
        SupportRemoteBRANELOR,
        AdminName,
    }

    public enum LoginSettings
    {
        LastUserName,
        LastBRANELOR,
        LastPort,
        BranelorServers,
        StartUpMonitor,
    }

    public enum ConfigManagerNavGroup
    {
        /// <summary>
        /// With None at -1, the real groups start at 0.
        /// </summary>
        None = -1,
        SystemOrganization,
        UsersAndGroups,
        Schedule,
        SystemSettings,
        MapSettings
    }

    public delegate void NavGroupSelectedHandler(ConfigManagerNavGroup newNavGroup);

    /// <summary>
    /// Each value is an angle in degrees, clockwise from Up in 45-degree steps; for example
    /// DownLeft = 180 + 45 = 225.
    /// </summary>
    public enum PTZDirection
    {
        Up = 0,
        UpRight = 45,
        Right = 90,
        DownRight = 135,
        Down = 180,
        DownLeft = 225,
        Left = 270,
        UpLeft = 315,
    }

    public enum FocusControl
    {
        In,
        Out,
    }

    public enum IrisControl
    {
        Open,
        Close,
    }

    public enum ZoomControl
    {
        In,
        Out
    }

    public enum TourControl
    {
        Start,
        Stop
    }

    public struct FloatPoint
    {
        /// <summary>
        /// The coordinates are doubles. As a mutable struct it is copied on assignment, so changing
        /// X on a copy leaves the source unchanged.
        /// </summary>
        public double X;
        public double Y;
    }
}
