/* Input for a local run of the Interop Server beside the Media Control Server (the Interop Server
   record, ServerID 3 on 127.0.0.1:8746, comes with the schema): SmartPolice use switched on, one
   SmartPolice officer with a mobile key, one network device whose log files are collected from
   the upload folder, one recorder whose health this server checks, and the Interop Server's
   settings for log collection and failure reports.
   Failure reports go to http://127.0.0.1:8748/failure; mobile pushes go to the PushNotifyUrl of
   InteropServer.exe.config. Each row is matched on its key, so the file loads again without harm.
   Load it into the database made by Teldalia.DbProvider.Firebird/Schema/setup.sh before the
   Media Control Server starts:
     isql-fb -user SYSDBA -password masterkey localhost:/var/lib/firebird/3.0/data/teldalia.fdb -i interop-server.sql */

/* SmartPolice alarms and mobile pushes (IS3) */
UPDATE OR INSERT INTO "SystemSettings" ("SystemSettingID", "Attribute", "Value") VALUES (90, 'General.UseSmartPolice', 'True') MATCHING ("SystemSettingID");
UPDATE OR INSERT INTO "SmartPolices" ("SmartPoliceID", "MobileProjectKey", "MobileRegisterKey", "MobileName", "DateTimeAdded")
  VALUES (90, 'officer90-project-key', 'officer90-register-key', 'Officer 90', CURRENT_TIMESTAMP) MATCHING ("SmartPoliceID");
UPDATE OR INSERT INTO "Users" ("UserID", "UserName", "Password", "ActiveDirectoryLogin", "DateTimeAdded", "IsDeleted", "UserKind", "SmartPoliceID", "LanguageID")
  VALUES (90, 'officer90', 'd41d8cd98f00b204e9800998ecf8427e', 0, CURRENT_TIMESTAMP, 0, 0, 90, 1) MATCHING ("UserID");

/* A network device (an encoder model) whose logs are uploaded to the folder named by its code (IS6) */
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ModelName", "IsDeleted") VALUES (90, 3, 'Interop Encoder', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "NetworkDeviceModels" ("NetworkDeviceModelID", "DeviceModelID", "DSIDeviceTypeID", "DSIDeviceModelID", "DefaultPort",
  "MaxCameraCount", "MaxAudioInCount", "MaxAudioOutCount", "MaxSensorCount", "MaxRelayCount", "SupportsAbsolutePosition", "SupportsMotionDetection",
  "SupportsControlFrameRate", "SupportsControlResolution", "MaxPresetCount", "SupportsMenu", "SupportsPTZ", "MaxAuxiliaryCount", "SupportsLight",
  "SupportsWiper", "MaxPresetTourCount", "MaxPatternTourCount", "MaxSwingCount", "MaxOtherTourCount", "MaxStreamCount", "SupportDualLiveStream",
  "SingleLiveStreamNo", "DivisionLiveStreamNo", "SupportVideoAnalysis", "SupportPTZSpeed", "IsVariableUnitCount", "SupportSearchPort")
  VALUES (90, 90, 0, 0, 80, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 1, 1, 0, 0, 0, 0) MATCHING ("NetworkDeviceModelID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "Enabled", "NetAddress", "Port", "LoginName", "Password", "DeviceCode", "DateTimeAdded", "IsDeleted")
  VALUES (90, 90, 'Interop Encoder 90', 1, '127.0.0.1', 80, 'admin', '', 'dev90', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");

/* Device health checks (IS7): a recorder checked over DSI by this Interop Server; nothing answers on its port */
UPDATE OR INSERT INTO "SystemSettings" ("SystemSettingID", "Attribute", "Value") VALUES (91, 'HealthCheckSetting.UseDeviceHealthCheck', 'True') MATCHING ("SystemSettingID");
UPDATE OR INSERT INTO "SystemSettings" ("SystemSettingID", "Attribute", "Value") VALUES (92, 'HealthCheckSetting.UseDSI', 'True') MATCHING ("SystemSettingID");
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ModelName", "IsDeleted") VALUES (91, 4, 'DSI Recorder', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "NetworkDeviceModels" ("NetworkDeviceModelID", "DeviceModelID", "DSIDeviceTypeID", "DSIDeviceModelID", "DefaultPort",
  "MaxCameraCount", "MaxAudioInCount", "MaxAudioOutCount", "MaxSensorCount", "MaxRelayCount", "SupportsAbsolutePosition", "SupportsMotionDetection",
  "SupportsControlFrameRate", "SupportsControlResolution", "MaxPresetCount", "SupportsMenu", "SupportsPTZ", "MaxAuxiliaryCount", "SupportsLight",
  "SupportsWiper", "MaxPresetTourCount", "MaxPatternTourCount", "MaxSwingCount", "MaxOtherTourCount", "MaxStreamCount", "SupportDualLiveStream",
  "SingleLiveStreamNo", "DivisionLiveStreamNo", "SupportVideoAnalysis", "SupportPTZSpeed", "IsVariableUnitCount", "SupportSearchPort")
  VALUES (91, 91, 1, 1, 80, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 1, 1, 0, 0, 0, 0) MATCHING ("NetworkDeviceModelID");
UPDATE OR INSERT INTO "Devices" ("DeviceID", "DeviceModelID", "DeviceName", "InteropServerID", "Enabled", "NetAddress", "Port", "LoginName", "Password", "DateTimeAdded", "IsDeleted")
  VALUES (91, 91, 'DSI Recorder 91', 3, 1, '127.0.0.1', 8749, 'admin', '', CURRENT_TIMESTAMP, 0) MATCHING ("DeviceID");

/* Settings of the Interop Server (ServerID 3): log collection from /tmp/teldalia/interop-upload/<device code>/
   into /tmp/teldalia/interop-store (IS6), failure reports of the servers every 5 seconds (IS8) */
UPDATE OR INSERT INTO "ServerSettings" ("ServerSettingID", "ServerID", "Attribute", "Value") VALUES (90, 3, 'InteropServer.EnableLogFileWatcher', 'True') MATCHING ("ServerSettingID");
UPDATE OR INSERT INTO "ServerSettings" ("ServerSettingID", "ServerID", "Attribute", "Value") VALUES (91, 3, 'InteropServer.FtpUploadPath', '/tmp/teldalia/interop-upload') MATCHING ("ServerSettingID");
UPDATE OR INSERT INTO "ServerSettings" ("ServerSettingID", "ServerID", "Attribute", "Value") VALUES (92, 3, 'InteropServer.FileStorePath', '/tmp/teldalia/interop-store') MATCHING ("ServerSettingID");
UPDATE OR INSERT INTO "ServerSettings" ("ServerSettingID", "ServerID", "Attribute", "Value") VALUES (93, 3, 'InteropServer.SupportFailureServer', 'True') MATCHING ("ServerSettingID");
UPDATE OR INSERT INTO "ServerSettings" ("ServerSettingID", "ServerID", "Attribute", "Value") VALUES (94, 3, 'InteropServer.FailureReportUrl', 'http://127.0.0.1:8748/failure') MATCHING ("ServerSettingID");
UPDATE OR INSERT INTO "ServerSettings" ("ServerSettingID", "ServerID", "Attribute", "Value") VALUES (95, 3, 'InteropServer.FailureRefreshInterval', '5') MATCHING ("ServerSettingID");
COMMIT;
