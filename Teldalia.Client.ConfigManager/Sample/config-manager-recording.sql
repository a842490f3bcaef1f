/* Input for the Config Manager's recording jobs (CM10), loaded after
   Teldalia.Servers.StorageServer/Sample/storage-server.sql: a second storage server, kept
   disabled so that no running server takes up its devices, with an encoder, two camera channels
   and a sensor input, the cameras in a custom group (the copy form's targets); a night schedule to record on; the trigger-alarm action that alarm
   recording adds; an alarm priority and category for the alarm it makes. Each row is matched on
   its key, so the file loads again without harm:
     isql-fb -user SYSDBA -password masterkey localhost:/var/lib/firebird/3.0/data/teldalia.fdb -i config-manager-recording.sql */

UPDATE OR INSERT INTO "Servers" ("ServerID", "ServerType", "Priority", "HostName", "IP", "Port", "IsGatewayBRANELOR", "DateTimeAdded", "Enabled", "IsDeleted")
  VALUES (70, 2, 1, 'recorder-b', '127.0.0.70', 8734, 0, CURRENT_TIMESTAMP, 0, 0) MATCHING ("ServerID");
UPDATE OR INSERT INTO "StorageServers" ("StorageServerID", "ServerID", "Name", "StreamingAddress", "TCPLivePort", "TCPPlaybackPort", "MaximumRecordDays", "RecompressDays", "RecompressFrameRate", "IsRemoteServer", "IsDeleted")
  VALUES (70, 70, 'Storage Server B', '127.0.0.70', 8740, 8741, 30, 0, 0, 0, 0) MATCHING ("StorageServerID");
/* A sensor input (DeviceTypeID 5) */
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ModelName", "IsDeleted") VALUES (70, 5, 'Sensor', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "CustomGroups" ("CustomGroupID", "ParentCustomGroupID", "Name", "GroupType", "IsDeleted") VALUES (70, NULL, 'Gate and yard', 0, 0) MATCHING ("CustomGroupID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "StorageServerID", "Enabled", "NetAddress", "Port", "LoginName", "Password", "DateTimeAdded", "IsDeleted")
  VALUES (70, 100, 'Encoder B', 70, 1, '127.0.0.71', 80, 'admin', '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "StorageServerID", "CustomGroupID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (74, 101, 'Gate camera', 70, 70, 70, 1, 1, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Cameras" ("CameraID", "DeviceID", "PreEventRecording", "PostEventRecording", "ManualRecordingLength", "PTZEnabled", "EnableTourTypes",
  "IsRecordDayOverride", "MaximumRecordDays", "UseRecompress", "LiveStreamNo", "RecordStreamNo", "IsDeleted")
  VALUES (74, 74, 5, 10, 60, 0, 0, 0, 30, 0, 1, 1, 0) MATCHING ("CameraID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "StorageServerID", "CustomGroupID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (75, 101, 'Yard camera', 70, 70, 70, 1, 2, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Cameras" ("CameraID", "DeviceID", "PreEventRecording", "PostEventRecording", "ManualRecordingLength", "PTZEnabled", "EnableTourTypes",
  "IsRecordDayOverride", "MaximumRecordDays", "UseRecompress", "LiveStreamNo", "RecordStreamNo", "IsDeleted")
  VALUES (75, 75, 5, 10, 60, 0, 0, 0, 30, 0, 1, 1, 0) MATCHING ("CameraID");
/* The cameras' recording by the always-on default schedule (of the schema), as cameras added in the Config Manager */
UPDATE OR INSERT INTO "RecordingSchedules" ("RecordingScheduleID", "CameraID", "ScheduleID", "IsContinuousRecord", "IsAudioRecord", "IsVCAMetaRecord",
  "ConserveSpaceContinuous", "FrameRateMJPEG", "HasMotionInput", "HasSensorInput", "HasOtherCameraInput", "HasMetadataInput", "ConserveSpaceEvent",
  "RaiseAlarm", "PreRecord", "PostRecord", "Priority", "IsDefault", "IsDeleted")
  VALUES (74, 74, 1, 0, 0, 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 10, 100, 1, 0) MATCHING ("RecordingScheduleID");
UPDATE OR INSERT INTO "RecordingSchedules" ("RecordingScheduleID", "CameraID", "ScheduleID", "IsContinuousRecord", "IsAudioRecord", "IsVCAMetaRecord",
  "ConserveSpaceContinuous", "FrameRateMJPEG", "HasMotionInput", "HasSensorInput", "HasOtherCameraInput", "HasMetadataInput", "ConserveSpaceEvent",
  "RaiseAlarm", "PreRecord", "PostRecord", "Priority", "IsDefault", "IsDeleted")
  VALUES (75, 75, 1, 0, 0, 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 10, 100, 1, 0) MATCHING ("RecordingScheduleID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "StorageServerID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (73, 70, 'Gate sensor', 70, 70, 1, 1, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Sensors" ("SensorID", "DeviceID", "IsDeleted") VALUES (73, 73, 0) MATCHING ("SensorID");
COMMIT;

/* A night schedule (ScheduleType 0) no camera records on yet */
UPDATE OR INSERT INTO "Schedules" ("ScheduleID", "ScheduleName", "ScheduleType", "IsAdvanced", "UseRecurrence", "RecurrencePattern", "DateCoveragePeriod",
  "TimeCoveragePeriod", "MonthNumber", "UseSunriseToSunset", "CalendarType", "DateTimeAdded", "IsDefault", "IsUserDefined", "IsDeleted")
  VALUES (70, 'Night', 0, 0, 0, 0, 0, 0, 0, 0, 0, CURRENT_TIMESTAMP, 0, 1, 0) MATCHING ("ScheduleID");
/* TriggerAlarm (ActionTypeEnum 401, group 4 System), run by the Media Control Server (ActionHandlerType 1),
   naming its alarm on the action page (ActionBehaviorType.ActionAlarm 8),
   named by its resource 10401, as the schema names its action types */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10401, 'TriggerAlarm') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (10401, 10401, 1, 'TriggerAlarm') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted")
  VALUES (401, 10401, 4, 1, 8, 1, 1, 1, 0, 0) MATCHING ("ActionTypeID");
/* The alarm priorities and category, named by their resources in the ranges of AlarmPriorityResourceRange (82001-83000)
   and of AlarmCategoryResourceRange's system categories (81001-81500) */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (82001, 'High') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (82001, 82001, 1, 'High') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (81001, 'Intrusion') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (81001, 81001, 1, 'Intrusion') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmPriorities" ("AlarmPriorityID", "AlarmPriorityNameResID", "IsDeleted") VALUES (1, 82001, 0) MATCHING ("AlarmPriorityID");
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (82002, 'Low') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (82002, 82002, 1, 'Low') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmPriorities" ("AlarmPriorityID", "AlarmPriorityNameResID", "IsDeleted") VALUES (2, 82002, 0) MATCHING ("AlarmPriorityID");
UPDATE OR INSERT INTO "AlarmCategories" ("AlarmCategoryID", "CategoryNameResID", "IsDeleted") VALUES (1, 81001, 0) MATCHING ("AlarmCategoryID");
COMMIT;
