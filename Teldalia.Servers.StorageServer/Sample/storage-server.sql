/* Input for a local run of the Storage Server: the Media Control Server and one storage server on
   127.0.0.1, one network video encoder with one camera channel, a recording volume, an
   always-on recording schedule for the camera and a software tour of two of its presets. Each row
   is matched on its key, so the file loads again without harm. Load it into the database made by
   Teldalia.DbProvider.Firebird/Schema/setup.sh:
     isql-fb -user SYSDBA -password masterkey localhost:/var/lib/firebird/3.0/data/teldalia.fdb -i storage-server.sql */

/* Servers: ServerType 1 = MediaControlServer (port 8738), 2 = StorageServer (port 8734) */
UPDATE OR INSERT INTO "Servers" ("ServerID", "ServerType", "Priority", "HostName", "IP", "Port", "IsGatewayBRANELOR", "DateTimeAdded", "Enabled", "IsDeleted")
  VALUES (1, 1, 1, 'localhost', '127.0.0.1', 8738, 1, CURRENT_TIMESTAMP, 1, 0) MATCHING ("ServerID");
UPDATE OR INSERT INTO "Servers" ("ServerID", "ServerType", "Priority", "HostName", "IP", "Port", "IsGatewayBRANELOR", "DateTimeAdded", "Enabled", "IsDeleted")
  VALUES (2, 2, 1, 'localhost', '127.0.0.1', 8734, 0, CURRENT_TIMESTAMP, 1, 0) MATCHING ("ServerID");
UPDATE OR INSERT INTO "StorageServers" ("StorageServerID", "ServerID", "Name", "StreamingAddress", "TCPLivePort", "TCPPlaybackPort", "MaximumRecordDays", "RecompressDays", "RecompressFrameRate", "IsRemoteServer", "IsDeleted")
  VALUES (1, 2, 'Storage Server 1', '127.0.0.1', 8740, 8741, 30, 0, 0, 0, 0) MATCHING ("StorageServerID");

/* Device models: an encoder (DeviceTypeID 3) reached over the network, and its camera channels (1) */
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ModelName", "IsDeleted") VALUES (100, 3, 'Encoder', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ModelName", "IsDeleted") VALUES (101, 1, 'Camera', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "NetworkDeviceModels" ("NetworkDeviceModelID", "DeviceModelID", "DSIDeviceTypeID", "DSIDeviceModelID", "DefaultPort",
  "MaxCameraCount", "MaxAudioInCount", "MaxAudioOutCount", "MaxSensorCount", "MaxRelayCount", "SupportsAbsolutePosition", "SupportsMotionDetection",
  "SupportsControlFrameRate", "SupportsControlResolution", "MaxPresetCount", "SupportsMenu", "SupportsPTZ", "MaxAuxiliaryCount", "SupportsLight",
  "SupportsWiper", "MaxPresetTourCount", "MaxPatternTourCount", "MaxSwingCount", "MaxOtherTourCount", "MaxStreamCount", "SupportDualLiveStream",
  "SingleLiveStreamNo", "DivisionLiveStreamNo", "SupportVideoAnalysis", "SupportPTZSpeed", "IsVariableUnitCount", "SupportSearchPort")
  VALUES (100, 100, 1, 1, 80, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 1, 1, 0, 0, 0, 0) MATCHING ("NetworkDeviceModelID");

/* The encoder (a source of this storage server) and its camera channel */
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "StorageServerID", "Enabled", "NetAddress", "Port", "LoginName", "Password", "DateTimeAdded", "IsDeleted")
  VALUES (1, 100, 'Encoder 1', 1, 1, '127.0.0.1', 80, 'admin', '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "StorageServerID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (2, 101, 'Camera 1', 1, 1, 1, 1, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Cameras" ("CameraID", "DeviceID", "PreEventRecording", "PostEventRecording", "ManualRecordingLength", "PTZEnabled", "EnableTourTypes",
  "IsRecordDayOverride", "MaximumRecordDays", "UseRecompress", "LiveStreamNo", "RecordStreamNo", "IsDeleted")
  VALUES (1, 2, 5, 10, 60, 0, 0, 0, 30, 0, 1, 1, 0) MATCHING ("CameraID");

/* Recording volume of the storage server */
UPDATE OR INSERT INTO "RecordingStorages" ("RecordingStorageID", "StorageServerID", "RootPath", "MaximumRecordSpace", "MaximumRecordUnit", "MinimumFreeSpace", "MinimumFreeUnit")
  VALUES (1, 1, '/tmp/teldalia/recording', 10, 2, 1, 2) MATCHING ("RecordingStorageID");

/* An always-on schedule and continuous recording of the camera on it */
UPDATE OR INSERT INTO "Schedules" ("ScheduleID", "ScheduleName", "ScheduleType", "IsAdvanced", "UseRecurrence", "RecurrencePattern", "DateCoveragePeriod",
  "TimeCoveragePeriod", "MonthNumber", "UseSunriseToSunset", "CalendarType", "DateTimeAdded", "IsDefault", "IsUserDefined", "IsDeleted")
  VALUES (1, 'Always', 0, 0, 0, 0, 0, 0, 0, 0, 0, CURRENT_TIMESTAMP, 1, 0, 0) MATCHING ("ScheduleID");
UPDATE OR INSERT INTO "RecordingSchedules" ("RecordingScheduleID", "CameraID", "ScheduleID", "IsContinuousRecord", "IsAudioRecord", "IsVCAMetaRecord",
  "ConserveSpaceContinuous", "FrameRateMJPEG", "HasMotionInput", "HasSensorInput", "HasOtherCameraInput", "HasMetadataInput", "ConserveSpaceEvent",
  "RaiseAlarm", "PreRecord", "PostRecord", "Priority", "IsDefault", "IsDeleted")
  VALUES (1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 5, 10, 1, 1, 0) MATCHING ("RecordingScheduleID");

/* Two presets of the camera and a software tour through them (5 seconds at each) */
UPDATE OR INSERT INTO "CameraItems" ("CameraItemID", "CameraID", "Name", "Number", "Sequence", "ItemType") VALUES (1, 1, 'Preset 1', 1, 1, 0) MATCHING ("CameraItemID");
UPDATE OR INSERT INTO "CameraItems" ("CameraItemID", "CameraID", "Name", "Number", "Sequence", "ItemType") VALUES (2, 1, 'Preset 2', 2, 2, 0) MATCHING ("CameraItemID");
UPDATE OR INSERT INTO "Tours" ("TourID", "CameraID", "TourName", "TourType", "TourNumber", "TourOrder") VALUES (1, 1, 'Tour 1', 0, 1, 1) MATCHING ("TourID");
UPDATE OR INSERT INTO "PresetTours" ("PresetTourID", "CameraItemID", "TourID", "DwellTime", "Sequence") VALUES (1, 1, 1, 5, 1) MATCHING ("PresetTourID");
UPDATE OR INSERT INTO "PresetTours" ("PresetTourID", "CameraItemID", "TourID", "DwellTime", "Sequence") VALUES (2, 2, 1, 5, 2) MATCHING ("PresetTourID");
COMMIT;
-- SS5/SS6
/* A relay output (DeviceTypeID 6) on the encoder's first output */
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ModelName", "IsDeleted") VALUES (50, 6, 'Relay', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "StorageServerID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (50, 50, 'Relay 1', 1, 1, 1, 1, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Relays" ("RelayID", "DeviceID", "IsDeleted") VALUES (50, 50, 0) MATCHING ("RelayID");
COMMIT;
/* A speaker (audio out, DeviceTypeID 10) on the encoder's first audio output, for talk-back */
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ModelName", "IsDeleted") VALUES (51, 10, 'Speaker', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "StorageServerID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (51, 51, 'Speaker 1', 1, 1, 1, 1, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Audios" ("AudioID", "DeviceID", "IsDeleted") VALUES (51, 51, 0) MATCHING ("AudioID");
COMMIT;
-- SS7/SS13
/* SS7: motion of camera 1 (device 2) switching the encoder's relay (device 50) on: the event of the
   camera, the relay action (ActionTypeEnum.RelayOn = 301) and the link between them */
UPDATE OR INSERT INTO "Events" ("EventID", "EventTypeID", "DeviceID", "IsDeleted") VALUES (70, 101, 2, 0) MATCHING ("EventID");
UPDATE OR INSERT INTO "ActionItems" ("ActionItemID", "ActionTypeID", "ActionDescription", "DeviceID", "ActionEnabled", "Priority", "Sequence", "Duration", "IsDeleted")
  VALUES (70, 301, 'Relay 1 on', 50, 1, 0, 1, 0, 0) MATCHING ("ActionItemID");
UPDATE OR INSERT INTO "EventActions" ("EventActionID", "EventID", "ActionItemID") VALUES (70, 70, 70) MATCHING ("EventActionID");

/* SS13: a PTZ camera (device 71) that tracks the objects a second, fixed camera (device 72) finds
   with its video analysis (AnalysisSettingType 3 = VADetectType.UDPVCAPCOpen), and one tracking
   position of the fixed camera */
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "StorageServerID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (71, 101, 'PTZ Camera', 1, 1, 1, 2, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Cameras" ("CameraID", "DeviceID", "PreEventRecording", "PostEventRecording", "ManualRecordingLength", "PTZEnabled", "EnableTourTypes",
  "IsRecordDayOverride", "MaximumRecordDays", "UseRecompress", "LiveStreamNo", "RecordStreamNo", "IsDeleted")
  VALUES (71, 71, 5, 10, 60, 1, 0, 0, 30, 0, 1, 1, 0) MATCHING ("CameraID");
UPDATE OR INSERT INTO "VideoAnalysisSettings" ("VideoAnalysisSettingID", "AlarmFilter", "UseSignalPosition", "AnalysisSettingType") VALUES (70, 0, 0, 3) MATCHING ("VideoAnalysisSettingID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "StorageServerID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (72, 101, 'Fixed Camera', 1, 1, 1, 3, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Cameras" ("CameraID", "DeviceID", "VideoAnalysisSettingID", "TrackingPTZCameraID", "PreEventRecording", "PostEventRecording", "ManualRecordingLength",
  "PTZEnabled", "EnableTourTypes", "IsRecordDayOverride", "MaximumRecordDays", "UseRecompress", "LiveStreamNo", "RecordStreamNo", "IsDeleted")
  VALUES (72, 72, 70, 71, 5, 10, 60, 0, 0, 0, 30, 0, 1, 1, 0) MATCHING ("CameraID");
UPDATE OR INSERT INTO "TrackingCoordinatesSettings" ("TrackingCoordinatesSettingID", "CameraID", "PositionNumber", "AbsolutePan", "AbsoluteTilt", "AbsoluteZoom", "AbsoluteFocus", "PresetNo", "TolerancePan", "ToleranceTilt")
  VALUES (70, 72, 1, 0, 0, 0, 0, 1, 10, 10) MATCHING ("TrackingCoordinatesSettingID");
/* The two cameras record by the always-on schedule as a camera the Config Manager adds does
   (DataModel.AddDefaultRecordingSchedules: no recording until a trigger is set) */
UPDATE OR INSERT INTO "RecordingSchedules" ("RecordingScheduleID", "CameraID", "ScheduleID", "IsContinuousRecord", "IsAudioRecord", "IsVCAMetaRecord",
  "ConserveSpaceContinuous", "FrameRateMJPEG", "HasMotionInput", "HasSensorInput", "HasOtherCameraInput", "HasMetadataInput", "ConserveSpaceEvent",
  "RaiseAlarm", "PreRecord", "PostRecord", "Priority", "IsDefault", "IsDeleted")
  VALUES (71, 71, 1, 0, 0, 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 10, 100, 1, 0) MATCHING ("RecordingScheduleID");
UPDATE OR INSERT INTO "RecordingSchedules" ("RecordingScheduleID", "CameraID", "ScheduleID", "IsContinuousRecord", "IsAudioRecord", "IsVCAMetaRecord",
  "ConserveSpaceContinuous", "FrameRateMJPEG", "HasMotionInput", "HasSensorInput", "HasOtherCameraInput", "HasMetadataInput", "ConserveSpaceEvent",
  "RaiseAlarm", "PreRecord", "PostRecord", "Priority", "IsDefault", "IsDeleted")
  VALUES (72, 72, 1, 0, 0, 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 10, 100, 1, 0) MATCHING ("RecordingScheduleID");
COMMIT;
