using System;
using System.Collections.Generic;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.EventSystem;

namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Storage, recording spaces and the normal, event, pre-alarm, manual and audio recording
    /// modes.
    /// </summary>
    public interface ISSRecordingSubSystem : ISSBaseSubSystem
    {
        bool InitializeFileSystem();

        bool GetStorageInformation(Int32 StorageID,ref Teldalia.Common.VideoSystem.Types.StorageInformations.Storage storageInfo);

        bool AddStorage(RecordingStorage RecordStorage);
        bool DeleteStorage(Int32 StorageID);

        /// <summary>
        /// Quota and the list of associated devices are applied according to the include option.
        /// </summary>
        bool AddRecordingSpace(Int32 StorageID,Int32 SpaceID,Int32 RecordingQuota,List<Int32> AssosiatedDevices,Teldalia.Common.VideoSystem.Types.BasicTypes.QuataDeviceOption IncludeOption);
        bool DeleteRecordingSpace(Int32 StorageID,Int32 SpaceID);

        bool AddDevice(Int32 deviceID);
        bool DeleteDevice(Int32 deviceID);

        bool StartNormalRecording(Int32 deviceID, Int32 recordingScheduleID);
        bool StopNormalRecording(Int32 deviceID, Int32 recordingScheduleID);
        /// <summary>
        /// Normal recording is keyed by both device and schedule, so one device can run under
        /// several schedules.
        /// </summary>
        bool IsNormalRecordStarted(Int32 deviceID, Int32 recordScheduleID);

        bool BeginEventRecording(Int32 deviceID, EventTypeEnum eventType, Int32 eventDeviceID, Int32 recordingScheduleID, Boolean isAlarm);

        /// <summary>
        /// The pre-alarm duration is in seconds.
        /// </summary>
        bool SetupPreAlarmRecording(Int32 deviceID, Int32 preRecordingTimeSeconds);

        /// <summary>
        /// Overloads with a remote host tie manual recording to a client;
        /// StopManualRecording(String) stops every manual recording that host owns.
        /// </summary>
        bool StartManualRecording(Int32 deviceID, Int32 MaxRecordingTimeSeconds, Int32 recordFPS, SSRemoteHost remoteHost);
        bool StartManualRecording(Int32 deviceID, Int32 MaxRecordingTimeSeconds, Int32 recordFPS);
        bool StopManualRecording(Int32 deviceID);
        bool StopManualRecording(Int32 deviceID, SSRemoteHost remoteHost);
        void StopManualRecording(String hostID);
        /// <summary>
        /// On true, remoteHost receives the host that started the recording.
        /// </summary>
        bool IsManualRecording(int deviceID, ref SSRemoteHost remoteHost);

        bool StartAudioRecording(Int32 deviceID);
        bool StopAudioRecording(Int32 deviceID);

        SSTypes.RecordingStatus GetRecordingStatus(Int32 deviceID);
    }
}
