/* Input for the Config Manager's video jobs (CM9) and Interop Server channels (CM5), loaded after
   Teldalia.Servers.StorageServer/Sample/storage-server.sql (encoder 1, PTZ camera 71, speaker 51).
   Each row is matched on its key, so the file loads again without harm:
     isql-fb -user SYSDBA -password masterkey localhost:/var/lib/firebird/3.0/data/teldalia.fdb -i video.sql */

/* A camera on the encoder's fourth channel, disabled, so that the storage server leaves it alone */
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "StorageServerID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (53, 101, 'Camera 4', 1, 1, 0, 4, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Cameras" ("CameraID", "DeviceID", "PreEventRecording", "PostEventRecording", "ManualRecordingLength", "PTZEnabled", "EnableTourTypes",
  "IsRecordDayOverride", "MaximumRecordDays", "UseRecompress", "LiveStreamNo", "RecordStreamNo", "IsDeleted")
  VALUES (53, 53, 5, 10, 60, 0, 0, 0, 30, 0, 1, 1, 0) MATCHING ("CameraID");
/* Its recording by the always-on default schedule (of the schema), as a camera added in the Config Manager */
UPDATE OR INSERT INTO "RecordingSchedules" ("RecordingScheduleID", "CameraID", "ScheduleID", "IsContinuousRecord", "IsAudioRecord", "IsVCAMetaRecord",
  "ConserveSpaceContinuous", "FrameRateMJPEG", "HasMotionInput", "HasSensorInput", "HasOtherCameraInput", "HasMetadataInput", "ConserveSpaceEvent",
  "RaiseAlarm", "PreRecord", "PostRecord", "Priority", "IsDefault", "IsDeleted")
  VALUES (53, 53, 1, 0, 0, 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 10, 100, 1, 0) MATCHING ("RecordingScheduleID");

/* A microphone (audio in, DeviceTypeID 9) that a camera's sound can come from */
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ModelName", "IsDeleted") VALUES (52, 9, 'Microphone', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "Enabled", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (52, 52, 'Microphone 1', 1, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Audios" ("AudioID", "DeviceID", "IsDeleted") VALUES (52, 52, 0) MATCHING ("AudioID");

/* A tracking group (DeviceTypeID 12) on the first channel of a tracking server, a disabled IP
   device whose model's metadata device model takes 2 groups of 4 cameras and 3 scenarios (a child
   device reads its limits through its parent's model, and the system tree lists it under its
   parent); neither has a storage server, so that no running server takes them up. The tracking
   group's model is Generic's (manufacturer 1), where a child device added takes its model */
UPDATE OR INSERT INTO "Manufacturers" ("ManufacturerID", "Name") VALUES (1, 'Generic') MATCHING ("ManufacturerID");
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ManufacturerID", "ModelName", "IsDeleted") VALUES (120, 12, 1, 'Tracking Group', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ModelName", "IsDeleted") VALUES (121, 3, 'Tracking Server', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "MetadataDeviceModels" ("MetadataDeviceModelID", "DeviceModelID") VALUES (120, 121) MATCHING ("MetadataDeviceModelID");
UPDATE OR INSERT INTO "MetadataDeviceModelSettings" ("MetadataDeviceModelSettingID", "MetadataDeviceModelID", "Attribute", "Value")
  VALUES (120, 120, 'Tracking_MaxTrackingGroupMemberCount', '4') MATCHING ("MetadataDeviceModelSettingID");
UPDATE OR INSERT INTO "MetadataDeviceModelSettings" ("MetadataDeviceModelSettingID", "MetadataDeviceModelID", "Attribute", "Value")
  VALUES (121, 120, 'Tracking_MaxScenarioCount', '3') MATCHING ("MetadataDeviceModelSettingID");
UPDATE OR INSERT INTO "MetadataDeviceModelSettings" ("MetadataDeviceModelSettingID", "MetadataDeviceModelID", "Attribute", "Value")
  VALUES (122, 120, 'Tracking_MaxTrackingGroupCount', '2') MATCHING ("MetadataDeviceModelSettingID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "Enabled", "NetAddress", "Port", "LoginName", "Password", "DateTimeAdded", "IsDeleted")
  VALUES (121, 121, 'Tracking server', 0, '127.0.0.121', 80, 'admin', '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (120, 120, 'Tracking group 1', 121, 1, 1, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");

/* An Interop Server (ServerType 4) whose channels are set; disabled, so that the Media Control
   Server does not try to register with it */
UPDATE OR INSERT INTO "Servers" ("ServerID", "ServerType", "Priority", "HostName", "IP", "Port", "IsGatewayBRANELOR", "DateTimeAdded", "Enabled", "IsDeleted")
  VALUES (95, 4, 1, 'localhost', '127.0.0.1', 8799, 0, CURRENT_TIMESTAMP, 0, 0) MATCHING ("ServerID");
COMMIT;
