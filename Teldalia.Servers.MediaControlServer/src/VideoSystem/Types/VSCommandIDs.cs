using Teldalia.Common.VideoSystem.Events;
using Teldalia.Common.VideoSystem.Services;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Types
{
    // The names by which the media control server's video dispatchers, remote hosts and storage
    // server adapters know the services, commands, events and parameter keys of the video
    // system. Each value is the one the clients and storage servers of this version send: the
    // CoreService* and EventOf* classes of Teldalia.Common.VideoSystem. Where the dispatcher
    // names a command the engine does not name alike, it takes the engine command that goes the
    // same route (same parameters, same target).

    /// <summary>
    /// Service ids, compared with the int ServiceID of commands and events.
    /// </summary>
    public static class ServiceIDs
    {
        public const int Device = CoreServiceDevice.ServiceID;
        public const int VideoSystem = CoreServiceVideoSystem.ServiceID;
    }

    /// <summary>
    /// Service ids of the commands that the adapter forwards to a storage server.
    /// </summary>
    public enum ServiceType
    {
        Media = CoreServiceDevice.ServiceID,
        Player = CoreServiceStreaming.ServiceID
    }

    /// <summary>
    /// Commands of the Media (device) service.
    /// </summary>
    public enum MediaCommand
    {
        ControlDevices = (int)CoreServiceDevice.CommandIDs.ControlPanTilt
    }

    /// <summary>
    /// Commands of the Player (streaming) service.
    /// </summary>
    public enum PlayerCommand
    {
        OpenSession = (int)CoreServiceStreaming.CommandIDs.OpenSession,
        CloseSession = (int)CoreServiceStreaming.CommandIDs.CloseSession,
        CreateTask = (int)CoreServiceStreaming.CommandIDs.CreateTask
    }

    /// <summary>
    /// Commands of the streaming service, as the streaming dispatcher names them.
    /// </summary>
    public enum CoreCommandID
    {
        OpenStreamSession = (int)CoreServiceStreaming.CommandIDs.OpenSession,
        CloseStreamSession = (int)CoreServiceStreaming.CommandIDs.CloseSession,

        StartVideo = (int)CoreServiceStreaming.CommandIDs.StartVideo,
        StopVideo = (int)CoreServiceStreaming.CommandIDs.StopVideo,
        StartAudio = (int)CoreServiceStreaming.CommandIDs.StartAudio,
        StopAudio = (int)CoreServiceStreaming.CommandIDs.StopAudio,
        StopAllVideo = (int)CoreServiceStreaming.CommandIDs.StopAllVideo,
        StopAllAudio = (int)CoreServiceStreaming.CommandIDs.StopAllAudio,

        // Playback commands of the whole session (no DeviceID): sent to every started server.
        PauseStreaming = (int)CoreServiceStreaming.CommandIDs.Stop,
        ResumeStreaming = (int)CoreServiceStreaming.CommandIDs.PlayFWD,
        FastBackward = (int)CoreServiceStreaming.CommandIDs.PlayBWD,
        StepForward = (int)CoreServiceStreaming.CommandIDs.Skip,
        FastForward = (int)CoreServiceStreaming.CommandIDs.SetSpeed,
        SlowForward = (int)CoreServiceStreaming.CommandIDs.SeekTime,
        SlowBackward = (int)CoreServiceStreaming.CommandIDs.SetMotionThreshold,

        // Playback commands of one device of the session: sent to the server playing its video.
        SetPlayingPosition = (int)CoreServiceStreaming.CommandIDs.SeekEvent,
        SetPlayingRate = (int)CoreServiceStreaming.CommandIDs.SetVolume,

        CreateTask = (int)CoreServiceStreaming.CommandIDs.CreateTask,
        DeleteTask = (int)CoreServiceStreaming.CommandIDs.DeleteTask,
        TaskCommand = (int)CoreServiceStreaming.CommandIDs.QueueWorkItemToTask,
        TaskPauseStreaming = (int)CoreServiceStreaming.CommandIDs.CancelTask,
        TaskResumeStreaming = (int)CoreServiceStreaming.CommandIDs.CancelAllTasks,

        // Commands of one device outside the session's streams: sent to the device's server.
        DeviceControl = (int)CoreServiceStreaming.CommandIDs.CaptureToFile,
        DeviceQuery = (int)CoreServiceStreaming.CommandIDs.GetPreviewImage
    }

    /// <summary>
    /// Commands of the core (0) and video system (255) services that the media control server
    /// handles itself.
    /// </summary>
    public enum CommandTypes
    {
        CommandCoreEnableCallback = (int)CoreService.CommandIDs.EnableCallback,
        CommandCoreEnableEvent = (int)CoreService.CommandIDs.EnableEvent,

        // Sent to the storage server named by StorageServerID.
        CommandSystemTerminateNotify = (int)CoreServiceVideoSystem.CommandIDs.AcguireSSAdminPermission,
        CommandSystemForcedTerminateNotify = (int)CoreServiceVideoSystem.CommandIDs.ReleaseSSAdminPermission,
        // Sent to the storage server of DeviceID.
        CommandSystemRedirectCommandByDeviceID = (int)CoreServiceVideoSystem.CommandIDs.FindRecordData,
        // Sent to the storage server whose server record is ServerID.
        CommandStorageServerTerminateNotify = (int)CoreServiceVideoSystem.CommandIDs.ReadyExport
    }

    /// <summary>
    /// Device commands whose results tell a remote host that a device started or stopped.
    /// </summary>
    public static class CommandIDs
    {
        public const int DeviceStartInput = (int)CoreServiceDevice.CommandIDs.StartSource;
        public const int DeviceStopInput = (int)CoreServiceDevice.CommandIDs.StopSource;
        public const int DeviceStartOutput = (int)CoreServiceDevice.CommandIDs.IVCPStartSource;
        public const int DeviceStopOutput = (int)CoreServiceDevice.CommandIDs.IVCPStopSource;
    }

    /// <summary>
    /// Event ids sent to remote hosts.
    /// </summary>
    public static class EventIDs
    {
        public const int VideoInSignalChanged = (int)EventOfDevice.EventIDs.VideoLoss;
        public const int DeviceStateChanged = (int)EventOfDevice.EventIDs.DeviceStateChange;
        public const int ClientExit = (int)EventOfDevice.EventIDs.SourceDisconnected;

        public const int VideoSystemStorageServerStopped = (int)EventOfVideoSystem.EventIDs.StorageServerStopped;
        public const int VideoSystemStorageServerRecovered = (int)EventOfVideoSystem.EventIDs.StorageServerRestarted;
    }

    /// <summary>
    /// Parameter names of the streaming commands.
    /// </summary>
    public static class VSKeyWords
    {
        public const string SESSION_ID = "SessionID";
        public const string SESSION_TYPE = "SessionType";
        public const string DEVICE_ID = "DeviceID";
        public const string LOAD_FIRST_FRAME = "LoadFirstFrame";
        public const string TASK_ID = "TaskID";
        public const string TASK_COMMAND_ID = "TaskCommandID";
        public const string TASK_PARAMETERS = "TaskParameters";
    }
}
