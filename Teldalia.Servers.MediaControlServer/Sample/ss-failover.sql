/* Input for storage-server failover (load after Teldalia.Servers.StorageServer/Sample/storage-server.sql):
   a second storage server on 127.0.0.1 that is down (nothing listens on its port 8780), with one
   network encoder and its camera channel, and storage server 1 of that sample as its backup. The
   Media Control Server fails to register it, and once it has been down for longer than its check
   duration (0 = one minute) it asks the backup to take over its cameras and logs the failover.
     isql-fb -user SYSDBA -password masterkey localhost:/var/lib/firebird/3.0/data/teldalia.fdb -i ss-failover.sql */

/* ServerType 2 = StorageServer; FailoverStartOn 6 = All (remoting, port and ping failures) */
UPDATE OR INSERT INTO "Servers" ("ServerID", "ServerType", "Priority", "HostName", "IP", "Port", "IsGatewayBRANELOR", "DateTimeAdded",
  "FailoverStartOn", "FailoverCheckDuration", "Enabled", "IsDeleted")
  VALUES (80, 2, 2, 'localhost', '127.0.0.1', 8780, 0, CURRENT_TIMESTAMP, 6, 0, 1, 0) MATCHING ("ServerID");
UPDATE OR INSERT INTO "StorageServers" ("StorageServerID", "ServerID", "Name", "StreamingAddress", "TCPLivePort", "TCPPlaybackPort", "MaximumRecordDays", "RecompressDays", "RecompressFrameRate", "IsRemoteServer", "IsDeleted")
  VALUES (80, 80, 'Storage Server 80', '127.0.0.1', 8781, 8782, 30, 0, 0, 0, 0) MATCHING ("StorageServerID");

/* Its encoder (an IP device: top level with a network address) and camera channel */
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "StorageServerID", "Enabled", "NetAddress", "Port", "LoginName", "Password", "DateTimeAdded", "IsDeleted")
  VALUES (80, 100, 'Encoder 80', 80, 1, '127.0.0.1', 80, 'admin', '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "ParentDeviceID", "StorageServerID", "Enabled", "ChannelNo", "NetAddress", "DateTimeAdded", "IsDeleted")
  VALUES (81, 101, 'Camera 80', 80, 80, 1, 1, '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");
UPDATE OR INSERT INTO "Cameras" ("CameraID", "DeviceID", "PreEventRecording", "PostEventRecording", "ManualRecordingLength", "PTZEnabled", "EnableTourTypes",
  "IsRecordDayOverride", "MaximumRecordDays", "UseRecompress", "LiveStreamNo", "RecordStreamNo", "IsDeleted")
  VALUES (80, 81, 5, 10, 60, 0, 0, 0, 30, 0, 1, 1, 0) MATCHING ("CameraID");
/* Its recording by the always-on default schedule (of the schema), as a camera added in the Config Manager */
UPDATE OR INSERT INTO "RecordingSchedules" ("RecordingScheduleID", "CameraID", "ScheduleID", "IsContinuousRecord", "IsAudioRecord", "IsVCAMetaRecord",
  "ConserveSpaceContinuous", "FrameRateMJPEG", "HasMotionInput", "HasSensorInput", "HasOtherCameraInput", "HasMetadataInput", "ConserveSpaceEvent",
  "RaiseAlarm", "PreRecord", "PostRecord", "Priority", "IsDefault", "IsDeleted")
  VALUES (80, 80, 1, 0, 0, 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 10, 100, 1, 0) MATCHING ("RecordingScheduleID");

/* Failover order of storage server 80: storage server 1 first */
UPDATE OR INSERT INTO "SSFailovers" ("SSFailoverID", "StorageServerID", "FailoverSSID", "Sequence") VALUES (80, 80, 1, 1) MATCHING ("SSFailoverID");
COMMIT;
