namespace Teldalia.Common.VideoSystem.Services
{
    /// <summary>
    /// Service numbers and command numbers under which a storage server receives the remote
    /// clients' video commands and the video core's events (the storage server's command handler
    /// switches on them). Each number is the one the client side sends through the matching
    /// CoreService* class; commands with no such counterpart take numbers of their own.
    /// </summary>
    public partial class CoreService
    {
        public enum Services
        {
            CONTROL_EVENT = CoreService.ServiceID,
            CONTROL_DEVICE = CoreServiceDevice.ServiceID,
            CONTROL_STREAMING = CoreServiceStreaming.ServiceID,
            CONTROL_RECORDING = CoreServiceFileSystem.ServiceID,
            CONTROL_SYSTEM = CoreServiceVideoSystem.ServiceID
        }

        public enum EventService
        {
            SESSION_EVENT = CoreServiceStreaming.ServiceID,
            SERVER_EVENT = CoreServiceServer.ServiceID
        }

        public enum ControlEventCommands
        {
            UpdateTCDNotifier = (int)CommandIDs.EnableEvent
        }

        public enum DeviceControlCommands
        {
            GetDevicePreviewList = 5000
        }

        public enum RecordingCommands
        {
            StartManualRecording = (int)CoreServiceFileSystem.CommandIDs.StartManualRecording,
            StopManualRecording = (int)CoreServiceFileSystem.CommandIDs.StopManualRecording
        }

        public enum StreamingCommands
        {
            CreateSession = (int)CoreServiceStreaming.CommandIDs.OpenSession,
            DeleteSession = (int)CoreServiceStreaming.CommandIDs.CloseSession,
            AddChannel = (int)CoreServiceStreaming.CommandIDs.StartVideo,
            AddAudioChannel = (int)CoreServiceStreaming.CommandIDs.StartAudio,
            SeekPlayback = (int)CoreServiceStreaming.CommandIDs.SeekTime,
            StartPlayback = (int)CoreServiceStreaming.CommandIDs.PlayFWD,
            StopPlayback = (int)CoreServiceStreaming.CommandIDs.Stop,
            SetPlaybackSpeed = (int)CoreServiceStreaming.CommandIDs.SetSpeed,
            StartTalkListener = (int)CoreServiceStreaming.CommandIDs.StartTalkListen,
            StopTalkListener = (int)CoreServiceStreaming.CommandIDs.StopTalkListen,
            GetDevicePreviewImage = (int)CoreServiceStreaming.CommandIDs.GetPreviewImage,

            AddChannelToDisplay = 701,
            DeleteChannelToDisplay,
            AddAudioChannelToDisplay,
            DeleteAudioChannelToDisplay,
            UpdateDisplayFlags,
            PausePlayback,
            ResumePlayback,
            LoadFirstFrame,
            LoadLastFrame,
            LoadNextFrame,
            LoadPreviousFrame,
            LoadFrameAtTime,
            GetDeviceVideoFlags
        }
    }
}
