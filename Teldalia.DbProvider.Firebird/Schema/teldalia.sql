/* Teldalia schema for Firebird 3, from the entities' [TableName] and [DataColumn] attributes
   (Teldalia.Common/src/Entities). Identifiers are quoted as SqlAdapterFirebird quotes them;
   identity columns are plain integers, numbered by the data layer (software identity); the
   read-only DateTimeAdded columns, which the data layer never writes, default to the time added. */

CREATE TABLE "ActionGroups" (
  "ActionGroupID" INTEGER NOT NULL,
  "ActionGroupNameResID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("ActionGroupID"));
CREATE TABLE "ActionItems" (
  "ActionItemID" INTEGER NOT NULL,
  "ActionTypeID" INTEGER,
  "ActionDescription" VARCHAR(80),
  "ParentAlarmID" INTEGER,
  "DeviceID" INTEGER,
  "UserID" INTEGER,
  "RoleID" INTEGER,
  "ServerID" INTEGER,
  "MessageSendGroupID" INTEGER,
  "EmergencyGroupID" INTEGER,
  "EmergencyAgentID" INTEGER,
  "AlarmID" INTEGER,
  "MacroID" INTEGER,
  "TourID" INTEGER,
  "ActionEnabled" SMALLINT,
  "Priority" INTEGER,
  "ActionBehaviorXml" BLOB SUB_TYPE TEXT,
  "RecordingScheduleID" INTEGER,
  "SharedFileID" INTEGER,
  "Sequence" INTEGER NOT NULL,
  "Duration" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("ActionItemID"));
CREATE TABLE "ActionLog" (
  "ActionLogID" INTEGER NOT NULL,
  "ActionTypeID" INTEGER,
  "ActionLogXmlType" INTEGER NOT NULL,
  "ActionLogXml" BLOB SUB_TYPE TEXT NOT NULL,
  "LogDateTime" TIMESTAMP NOT NULL,
  "DayInt" INTEGER NOT NULL,
  "EventDayCount" INTEGER NOT NULL,
  "ActionResult" INTEGER NOT NULL,
  "EventLogID" INTEGER,
  "AlarmID" INTEGER,
  "TargetName" VARCHAR(50),
  "LogDescription" VARCHAR(255),
  "ActionBehaviorXml" BLOB SUB_TYPE TEXT,
  "UserID" INTEGER,
  "PreRecord" INTEGER NOT NULL,
  "PostRecord" INTEGER NOT NULL,
  PRIMARY KEY ("ActionLogID"));
CREATE TABLE "ActionTypes" (
  "ActionTypeID" INTEGER NOT NULL,
  "ActionTypeNameResID" INTEGER,
  "ActionGroupID" INTEGER,
  "ActionHandlerType" INTEGER NOT NULL,
  "ActionBehaviorType" INTEGER,
  "LogByDefault" SMALLINT NOT NULL,
  "AllowCustomLogSetting" SMALLINT NOT NULL,
  "IsAlarmAction" SMALLINT NOT NULL,
  "IsMacroAction" SMALLINT NOT NULL,
  "FirstSupportingDBVersion" VARCHAR(20),
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("ActionTypeID"));
CREATE TABLE "ActionsTaken" (
  "ActionTakenID" INTEGER NOT NULL,
  "ActionTakenNameResID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  "TakenType" INTEGER,
  PRIMARY KEY ("ActionTakenID"));
CREATE TABLE "ActiveDirectoryRoles" (
  "ActiveDirectoryRoleID" INTEGER NOT NULL,
  "ActiveDirectoryGroupName" VARCHAR(80),
  "RoleID" INTEGER,
  PRIMARY KEY ("ActiveDirectoryRoleID"));
CREATE TABLE "AdministrativeDistricts" (
  "AdministrativeDistrictID" INTEGER NOT NULL,
  "DistrictLatitude" DOUBLE PRECISION,
  "DistrictLongitude" DOUBLE PRECISION,
  "DistrictAltitude" DOUBLE PRECISION,
  "SiteID" INTEGER,
  PRIMARY KEY ("AdministrativeDistrictID"));
CREATE TABLE "AlarmCategories" (
  "AlarmCategoryID" INTEGER NOT NULL,
  "CategoryNameResID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  "GroupName" VARCHAR(50),
  PRIMARY KEY ("AlarmCategoryID"));
CREATE TABLE "AlarmChecks" (
  "AlarmCheckID" INTEGER NOT NULL,
  "ActionLogID" INTEGER,
  "UserID" INTEGER,
  "CheckDateTime" TIMESTAMP,
  "CheckTimeOfDay" TIMESTAMP,
  "Notes" VARCHAR(500),
  "AlarmStatusID" INTEGER,
  "ActionTakenID" INTEGER,
  "AlarmPriorityID" INTEGER,
  "AlarmCategoryID" INTEGER,
  "CompletedTime" TIMESTAMP,
  "CompletedNote" VARCHAR(500),
  PRIMARY KEY ("AlarmCheckID"));
CREATE TABLE "AlarmOrgGroups" (
  "AlarmOrgGroupID" INTEGER NOT NULL,
  "AlarmCategoryID" INTEGER NOT NULL,
  "SharedFileID" INTEGER,
  "CustomGroupID" INTEGER NOT NULL,
  PRIMARY KEY ("AlarmOrgGroupID"));
CREATE TABLE "AlarmPriorities" (
  "AlarmPriorityID" INTEGER NOT NULL,
  "AlarmPriorityNameResID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("AlarmPriorityID"));
CREATE TABLE "AlarmStatus" (
  "AlarmStatusID" INTEGER NOT NULL,
  "AlarmStatusNameResID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("AlarmStatusID"));
CREATE TABLE "Alarms" (
  "AlarmID" INTEGER NOT NULL,
  "AlarmName" VARCHAR(40) NOT NULL,
  "CameraID" INTEGER,
  "Instructions" VARCHAR(500),
  "AlarmPriorityID" INTEGER NOT NULL,
  "AlarmCategoryID" INTEGER,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("AlarmID"));
CREATE TABLE "AssetHistorys" (
  "AssetHistoryID" INTEGER NOT NULL,
  "SiteID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "AssetChangeType" INTEGER NOT NULL,
  "DateTimeChanged" TIMESTAMP NOT NULL,
  "Description" VARCHAR(80),
  PRIMARY KEY ("AssetHistoryID"));
CREATE TABLE "Audios" (
  "AudioID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("AudioID"));
CREATE TABLE "AuxiliaryDevices" (
  "AuxiliaryDeviceID" INTEGER NOT NULL,
  "ConnectionType" INTEGER,
  "AuxiliaryDeviceIPAddress" VARCHAR(50),
  "AuxiliaryDevicePort" VARCHAR(20),
  "BaudRate" INTEGER,
  "DataBit" INTEGER,
  "Parity" VARCHAR(10),
  "StopBits" VARCHAR(10),
  "Flow" VARCHAR(10),
  "Description" VARCHAR(30),
  "DeviceModelID" INTEGER,
  "ElectronicDisplayID" INTEGER,
  "DeviceID" INTEGER,
  PRIMARY KEY ("AuxiliaryDeviceID"));
CREATE TABLE "BackupStorages" (
  "BackupStorageID" INTEGER NOT NULL,
  "BackupID" INTEGER NOT NULL,
  "RecordingStorageID" INTEGER,
  "Sequence" INTEGER,
  "TargetMedia" INTEGER,
  "TargetPath" VARCHAR(200),
  "NetLogin" VARCHAR(20),
  "NetPassword" VARCHAR(64),
  PRIMARY KEY ("BackupStorageID"));
CREATE TABLE "Backups" (
  "BackupID" INTEGER NOT NULL,
  "StorageServerID" INTEGER NOT NULL,
  "Description" VARCHAR(100),
  "BackupType" SMALLINT NOT NULL,
  "BackupCameras" BLOB SUB_TYPE TEXT NOT NULL,
  "IsIncludeViewer" SMALLINT NOT NULL,
  "FromTime" TIMESTAMP,
  "ToTime" TIMESTAMP,
  "RequestingUserID" INTEGER,
  "RequestingIP" VARCHAR(15),
  PRIMARY KEY ("BackupID"));
CREATE TABLE "Bookmarks" (
  "BookmarkID" INTEGER NOT NULL,
  "UserID" INTEGER,
  "CameraID" INTEGER,
  "Name" VARCHAR(30) NOT NULL,
  "Description" VARCHAR(100),
  "StartTime" TIMESTAMP NOT NULL,
  "EndTime" TIMESTAMP NOT NULL,
  "IsProtected" SMALLINT NOT NULL,
  "IsPublic" SMALLINT,
  PRIMARY KEY ("BookmarkID"));
CREATE TABLE "CameraAudioConnections" (
  "CameraAudioConnectionID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "AudioID" INTEGER NOT NULL,
  "IsDefault" SMALLINT NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("CameraAudioConnectionID"));
CREATE TABLE "CameraItems" (
  "CameraItemID" INTEGER NOT NULL,
  "CameraID" INTEGER,
  "Name" VARCHAR(100),
  "Number" INTEGER NOT NULL,
  "Sequence" INTEGER NOT NULL,
  "ItemType" INTEGER NOT NULL,
  PRIMARY KEY ("CameraItemID"));
CREATE TABLE "CameraListItems" (
  "CameraListItemID" INTEGER NOT NULL,
  "CameraListID" INTEGER,
  "CameraID" INTEGER,
  PRIMARY KEY ("CameraListItemID"));
CREATE TABLE "CameraLists" (
  "CameraListID" INTEGER NOT NULL,
  "Description" VARCHAR(100),
  PRIMARY KEY ("CameraListID"));
CREATE TABLE "Cameras" (
  "CameraID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "VideoAnalysisSettingID" INTEGER,
  "ConnectionType" INTEGER,
  "BrightnessAdjust" INTEGER,
  "ContrastAdjust" INTEGER,
  "HueAdjust" INTEGER,
  "SaturationAdjust" INTEGER,
  "PreEventRecording" INTEGER,
  "PostEventRecording" INTEGER,
  "ManualRecordingLength" INTEGER,
  "PTZEnabled" SMALLINT,
  "MulticastIP" VARCHAR(15),
  "MulticastPort" INTEGER,
  "MotionIgnoreSeconds" INTEGER,
  "VADetectType" INTEGER,
  "LowFrameRate" INTEGER,
  "LowResolutionID" INTEGER,
  "NormalFrameRate" INTEGER,
  "NormalResolutionID" INTEGER,
  "LiveFrameRate" INTEGER,
  "LiveResolutionID" INTEGER,
  "HardwareFrameRate" INTEGER,
  "HardwareResolutionID" INTEGER,
  "EnableTourTypes" INTEGER NOT NULL,
  "IsRecordDayOverride" SMALLINT NOT NULL,
  "MaximumRecordDays" INTEGER NOT NULL,
  "UseRecompress" SMALLINT NOT NULL,
  "RecognitionSettingID" INTEGER,
  "LiveStreamNo" INTEGER,
  "RecordStreamNo" INTEGER,
  "VAStreamNo" INTEGER,
  "TrackingPTZCameraID" INTEGER,
  "HomePresetNo" INTEGER,
  "MaxZoomLevel" INTEGER,
  "DefaultPTZSpeed" INTEGER,
  "TrackingHoldTime" INTEGER,
  "IsFailoverRecording" SMALLINT,
  "FailoverRecordStreamNo" INTEGER,
  "IsFailoverRecordLowFrameRate" SMALLINT,
  "CameraCode" VARCHAR(64),
  "Rotation" INTEGER,
  "IsHardwareAreaZoom" SMALLINT,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("CameraID"));
CREATE TABLE "ConnectionHistory" (
  "ConnectionHistoryID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "StorageServerID" INTEGER NOT NULL,
  "Start" TIMESTAMP,
  "Stop" TIMESTAMP,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("ConnectionHistoryID"));
CREATE TABLE "CustomGroups" (
  "CustomGroupID" INTEGER NOT NULL,
  "ParentCustomGroupID" INTEGER,
  "Name" VARCHAR(50),
  "GroupType" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("CustomGroupID"));
CREATE TABLE "DefaultSystemSettings" (
  "DefaultSystemSettingID" INTEGER NOT NULL,
  "Attribute" VARCHAR(100) NOT NULL,
  "Value" VARCHAR(255),
  PRIMARY KEY ("DefaultSystemSettingID"));
CREATE TABLE "DefaultUserSettings" (
  "DefaultUserSettingID" INTEGER NOT NULL,
  "Attribute" VARCHAR(100) NOT NULL,
  "Value" VARCHAR(255),
  PRIMARY KEY ("DefaultUserSettingID"));
CREATE TABLE "DeviceModelSettings" (
  "DeviceModelSettingID" INTEGER NOT NULL,
  "DeviceModelID" INTEGER NOT NULL,
  "Attribute" VARCHAR(100) NOT NULL,
  "Value" VARCHAR(255),
  PRIMARY KEY ("DeviceModelSettingID"));
CREATE TABLE "DeviceModels" (
  "DeviceModelID" INTEGER NOT NULL,
  "DeviceTypeID" INTEGER NOT NULL,
  "ManufacturerID" INTEGER,
  "ModelName" VARCHAR(30) NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("DeviceModelID"));
CREATE TABLE "DevicePermissionSettings" (
  "DevicePermissionSettingID" INTEGER NOT NULL,
  "DevicePermissionID" INTEGER NOT NULL,
  "Attribute" VARCHAR(100) NOT NULL,
  "Value" VARCHAR(255),
  PRIMARY KEY ("DevicePermissionSettingID"));
CREATE TABLE "DevicePermissions" (
  "DevicePermissionID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "RoleID" INTEGER,
  "UserID" INTEGER,
  "PermissionID" INTEGER NOT NULL,
  "PrivLevel" INTEGER NOT NULL,
  PRIMARY KEY ("DevicePermissionID"));
CREATE TABLE "DeviceSettings" (
  "DeviceSettingID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "Attribute" VARCHAR(100) NOT NULL,
  "Value" VARCHAR(255),
  PRIMARY KEY ("DeviceSettingID"));
CREATE TABLE "DeviceTypes" (
  "DeviceTypeID" INTEGER NOT NULL,
  "DescriptionResID" INTEGER NOT NULL,
  "SortOrder" INTEGER,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("DeviceTypeID"));
CREATE TABLE "Devices" (
  "DeviceID" INTEGER NOT NULL,
  "DeviceModelID" INTEGER NOT NULL,
  "DeviceName" VARCHAR(40) NOT NULL,
  "Description" VARCHAR(80),
  "ParentDeviceID" INTEGER,
  "CustomGroupID" INTEGER,
  "StorageServerID" INTEGER,
  "InteropServerID" INTEGER,
  "Enabled" SMALLINT NOT NULL,
  "ChannelNo" INTEGER,
  "NetAddress" VARCHAR(50),
  "Port" INTEGER,
  "SearchPort" INTEGER,
  "LoginName" VARCHAR(20),
  "Password" VARCHAR(64),
  "ConfigURL" VARCHAR(80),
  "SiteID" INTEGER,
  "DeviceCode" VARCHAR(64),
  "DateTimeAdded" TIMESTAMP DEFAULT CURRENT_TIMESTAMP NOT NULL,
  "DeviceStatus" INTEGER,
  "IsDeleted" SMALLINT NOT NULL,
  "DateTimeInstalled" TIMESTAMP,
  "StreamURL" VARCHAR(80),
  "ClipBackupPort" INTEGER,
  "HealthCheckPort" INTEGER,
  "SetupPort" INTEGER,
  PRIMARY KEY ("DeviceID"));
CREATE TABLE "ElectronicDisplays" (
  "ElectronicDisplayID" INTEGER NOT NULL,
  "DwellTime" INTEGER,
  "RoomMessage1" VARCHAR(255),
  "RoomMessage2" VARCHAR(255),
  "RoomMessage3" VARCHAR(255),
  "RoomMessage4" VARCHAR(255),
  "RoomMessage5" VARCHAR(255),
  "MessageType1" INTEGER,
  "MessageType2" INTEGER,
  "MessageType3" INTEGER,
  "MessageType4" INTEGER,
  "MessageType5" INTEGER,
  "ColorOption1" VARCHAR(255),
  "ColorOption2" VARCHAR(255),
  "ColorOption3" VARCHAR(255),
  "ColorOption4" VARCHAR(255),
  "ColorOption5" VARCHAR(255),
  PRIMARY KEY ("ElectronicDisplayID"));
CREATE TABLE "EmergencyAgents" (
  "EmergencyAgentID" INTEGER NOT NULL,
  "Description" VARCHAR(100),
  "HostName" VARCHAR(50),
  "IP" VARCHAR(15),
  "Port" INTEGER,
  PRIMARY KEY ("EmergencyAgentID"));
CREATE TABLE "EmergencyGroupAgents" (
  "EmergencyGroupAgentID" INTEGER NOT NULL,
  "EmergencyGroupID" INTEGER,
  "EmergencyAgentID" INTEGER,
  PRIMARY KEY ("EmergencyGroupAgentID"));
CREATE TABLE "EmergencyGroups" (
  "EmergencyGroupID" INTEGER NOT NULL,
  "Description" VARCHAR(100),
  PRIMARY KEY ("EmergencyGroupID"));
CREATE TABLE "EndPointFiles" (
  "EndPointFileID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "ServerID" INTEGER NOT NULL,
  "FileKey" VARCHAR(36),
  "FileName" VARCHAR(150),
  "FileServerPath" VARCHAR(200),
  "FullPath" VARCHAR(255),
  "FileSize" INTEGER,
  "FileDateTime" TIMESTAMP,
  PRIMARY KEY ("EndPointFileID"));
CREATE TABLE "EndPointLog" (
  "EndPointLogID" INTEGER NOT NULL,
  "EventTypeID" INTEGER,
  "HostID" INTEGER,
  "UserID" INTEGER,
  "DeviceID" INTEGER,
  "EndPointFileID" INTEGER,
  "EventDateTime" TIMESTAMP NOT NULL,
  "Description" VARCHAR(255),
  "LogDateTime" TIMESTAMP NOT NULL,
  PRIMARY KEY ("EndPointLogID"));
CREATE TABLE "EventActionRelations" (
  "EventActionRelationID" INTEGER NOT NULL,
  "EventTypeID" INTEGER,
  "ActionTypeID" INTEGER,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("EventActionRelationID"));
CREATE TABLE "EventActions" (
  "EventActionID" INTEGER NOT NULL,
  "EventID" INTEGER,
  "ActionItemID" INTEGER,
  "RecordingScheduleID" INTEGER,
  "ScheduleID" INTEGER,
  PRIMARY KEY ("EventActionID"));
CREATE TABLE "EventDataTypes" (
  "EventDataTypeID" INTEGER NOT NULL,
  "EventTypeID" INTEGER NOT NULL,
  "DataEntityName" VARCHAR(50),
  "DataType" INTEGER,
  "DataNameResID" INTEGER,
  "DataOrder" INTEGER NOT NULL,
  PRIMARY KEY ("EventDataTypeID"));
CREATE TABLE "EventGroups" (
  "EventGroupID" INTEGER NOT NULL,
  "EventGroupNameResID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("EventGroupID"));
CREATE TABLE "EventInputDevices" (
  "EventInputDeviceID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  PRIMARY KEY ("EventInputDeviceID"));
CREATE TABLE "EventLog" (
  "EventLogID" INTEGER NOT NULL,
  "EventTypeID" INTEGER NOT NULL,
  "DeviceID" INTEGER,
  "UserID" INTEGER,
  "ServerID" INTEGER,
  "EventLogXmlType" INTEGER NOT NULL,
  "EventLogXml" BLOB SUB_TYPE TEXT NOT NULL,
  "LogDateTime" TIMESTAMP NOT NULL,
  "LogTimeOfDay" TIMESTAMP NOT NULL,
  "DayInt" INTEGER NOT NULL,
  "EventDayCount" INTEGER NOT NULL,
  "SourceName" VARCHAR(50),
  "LogDescription" VARCHAR(255),
  "ScheduleID" INTEGER,
  "VideoAnalyticsLogID" INTEGER,
  "RecognitionServerLogID" INTEGER,
  "HostID" INTEGER,
  "DateTimeChecked" TIMESTAMP,
  "EventData1" VARCHAR(50),
  "EventData2" VARCHAR(50),
  PRIMARY KEY ("EventLogID"));
CREATE TABLE "EventTypes" (
  "EventTypeID" INTEGER NOT NULL,
  "EventGroupID" INTEGER NOT NULL,
  "EventTypeNameResID" INTEGER NOT NULL,
  "LogByDefault" SMALLINT NOT NULL,
  "AllowCustomLogSetting" SMALLINT NOT NULL,
  "FirstSupportingDBVersion" VARCHAR(20),
  "IsDeleted" SMALLINT NOT NULL,
  "InSystemLog" SMALLINT NOT NULL,
  "InAlarmLog" SMALLINT NOT NULL,
  PRIMARY KEY ("EventTypeID"));
CREATE TABLE "Events" (
  "EventID" INTEGER NOT NULL,
  "EventTypeID" INTEGER,
  "DeviceID" INTEGER,
  "UserID" INTEGER,
  "ServerID" INTEGER,
  "ScheduleID" INTEGER,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("EventID"));
CREATE TABLE "ExceptionVehicles" (
  "ExceptionVehicleID" INTEGER NOT NULL,
  "RegistrationNumber" VARCHAR(20) NOT NULL,
  "RegistrationDateTime" TIMESTAMP NOT NULL,
  "VehicleTypeName" VARCHAR(50),
  "Description" VARCHAR(255),
  PRIMARY KEY ("ExceptionVehicleID"));
CREATE TABLE "FaceRegistrationImages" (
  "FaceRegistrationImagesID" INTEGER NOT NULL,
  "FaceRegistrationsID" INTEGER,
  "SharedFileID" INTEGER,
  "DefaultImage" SMALLINT,
  PRIMARY KEY ("FaceRegistrationImagesID"));
CREATE TABLE "FaceRegistrations" (
  "FaceRegistrationsID" INTEGER NOT NULL,
  "Name" VARCHAR(50) NOT NULL,
  "Gender" VARCHAR(20),
  "Birthday" TIMESTAMP,
  "Address" VARCHAR(100),
  "Notes" VARCHAR(500),
  "FaceRegisterType" INTEGER,
  "IncidentDateTime" TIMESTAMP,
  "AdditionalInfomation" BLOB SUB_TYPE TEXT,
  "DateTimeAdded" TIMESTAMP NOT NULL,
  PRIMARY KEY ("FaceRegistrationsID"));
CREATE TABLE "FacilityAttributes" (
  "FacilityAttributesID" INTEGER NOT NULL,
  "AttributeTitle" VARCHAR(255) NOT NULL,
  "IsRepresentation" SMALLINT,
  "FacilityTypeID" INTEGER,
  PRIMARY KEY ("FacilityAttributesID"));
CREATE TABLE "FacilityTypes" (
  "FacilityTypeID" INTEGER NOT NULL,
  "FacilityTypeName" VARCHAR(255) NOT NULL,
  "FacilityIconUrl" VARCHAR(255),
  PRIMARY KEY ("FacilityTypeID"));
CREATE TABLE "FacilityValues" (
  "FacilityValueID" INTEGER NOT NULL,
  "Value" VARCHAR(255) NOT NULL,
  "FacilityAttributesID" INTEGER,
  "MarkerID" INTEGER,
  PRIMARY KEY ("FacilityValueID"));
CREATE TABLE "FailoverDevices" (
  "FailoverDeviceID" INTEGER NOT NULL,
  "DeviceID" INTEGER,
  "FailoverHistoryID" INTEGER,
  PRIMARY KEY ("FailoverDeviceID"));
CREATE TABLE "FailoverHistorys" (
  "FailoverHistoryID" INTEGER NOT NULL,
  "FailoverStartTime" TIMESTAMP,
  "FailoverStopTime" TIMESTAMP,
  "FailoverStartReason" INTEGER,
  "FailoverStopReason" INTEGER,
  "FailoverActiveTime" TIMESTAMP,
  "FailedSSID" INTEGER NOT NULL,
  "FailoverSSID" INTEGER NOT NULL,
  "Description" VARCHAR(255),
  PRIMARY KEY ("FailoverHistoryID"));
CREATE TABLE "FailureChecks" (
  "FailureCheckID" INTEGER NOT NULL,
  "FailureID" INTEGER,
  "UserID" INTEGER,
  "AlarmStatusID" INTEGER,
  "Notes" VARCHAR(500),
  "DateTimeAdded" TIMESTAMP NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("FailureCheckID"));
CREATE TABLE "Failures" (
  "FailureID" INTEGER NOT NULL,
  "DeviceID" INTEGER,
  "ServerID" INTEGER,
  "DateTimeAdded" TIMESTAMP NOT NULL,
  "DateTimeCompleted" TIMESTAMP,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("FailureID"));
CREATE TABLE "Filters" (
  "FilterID" INTEGER NOT NULL,
  "Description" VARCHAR(100) NOT NULL,
  "FilterData" BLOB SUB_TYPE TEXT NOT NULL,
  "UserID" INTEGER,
  PRIMARY KEY ("FilterID"));
CREATE TABLE "GISBookmarks" (
  "GISBookmarkID" INTEGER NOT NULL,
  "Name" VARCHAR(50) NOT NULL,
  "Description" VARCHAR(255),
  "Latitude" DOUBLE PRECISION,
  "Longitude" DOUBLE PRECISION,
  "Altitude" DOUBLE PRECISION,
  "Tilt" DOUBLE PRECISION,
  "Direct" DOUBLE PRECISION,
  "BookmarkZoomLevel" DOUBLE PRECISION,
  "IsHome" SMALLINT,
  "MarkerID" INTEGER,
  PRIMARY KEY ("GISBookmarkID"));
CREATE TABLE "GISRadarSequenceGroups" (
  "GISRadarSequenceGroupID" INTEGER NOT NULL,
  "SequenceGroupName" VARCHAR(255) NOT NULL,
  "Radius" INTEGER NOT NULL,
  "Interval" INTEGER,
  "IsIncreaseRadius" SMALLINT NOT NULL,
  "RadarRotationCount" INTEGER,
  "UseRadarRotationCount" SMALLINT NOT NULL,
  PRIMARY KEY ("GISRadarSequenceGroupID"));
CREATE TABLE "GISRadarSequences" (
  "GISRadarSequenceID" INTEGER NOT NULL,
  "Latitude" DOUBLE PRECISION NOT NULL,
  "Longitude" DOUBLE PRECISION NOT NULL,
  "Sequence" INTEGER NOT NULL,
  "Altitude" DOUBLE PRECISION,
  "GISRadarSequenceGroupID" INTEGER NOT NULL,
  PRIMARY KEY ("GISRadarSequenceID"));
CREATE TABLE "GISSOSCoordinates" (
  "GISSOSCoordinateID" INTEGER NOT NULL,
  "GISCallTime" TIMESTAMP NOT NULL,
  "GISLatitude" DOUBLE PRECISION NOT NULL,
  "GISLongitude" DOUBLE PRECISION NOT NULL,
  "GISAltitude" DOUBLE PRECISION,
  "GISSafetyServiceID" INTEGER NOT NULL,
  PRIMARY KEY ("GISSOSCoordinateID"));
CREATE TABLE "GISSafetyServices" (
  "GISSafetyServiceID" INTEGER NOT NULL,
  "SOSEmergencyNumber" VARCHAR(30),
  "SOSTerminalNumber" VARCHAR(30),
  "SOSCallTime" TIMESTAMP,
  "SOSUserName" VARCHAR(30),
  "SOSUserSex" SMALLINT,
  "SOSYearOfBirth" INTEGER,
  "SOSGroup" VARCHAR(30),
  "SOSFirstAddress" VARCHAR(100),
  "SOSSecondAddress" VARCHAR(100),
  "SOSNewAddress" VARCHAR(100),
  "IsMountainOfAddress" SMALLINT,
  "ParentName" VARCHAR(30),
  "ParentContactNumber" VARCHAR(30),
  "SOSLatitude" DOUBLE PRECISION,
  "SOSLongitude" DOUBLE PRECISION,
  "SOSAltitude" DOUBLE PRECISION,
  "SOSOperator" VARCHAR(30),
  "SOSResultTime" TIMESTAMP,
  "SOSLocationCity" VARCHAR(30),
  "SOSLocationGu" VARCHAR(30),
  "SOSLocationDong" VARCHAR(30),
  "SOSAddressBunji" INTEGER,
  "SOSAddressHo" INTEGER,
  "InformationLink" VARCHAR(100),
  "Notes" BLOB SUB_TYPE TEXT,
  "GISSafetyStateID" INTEGER,
  PRIMARY KEY ("GISSafetyServiceID"));
CREATE TABLE "GISSafetyStates" (
  "GISSafetyStateID" INTEGER NOT NULL,
  "GISSafetyStateNameResID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("GISSafetyStateID"));
CREATE TABLE "GISSchedules" (
  "GISScheduleID" INTEGER NOT NULL,
  "ScheduleID" INTEGER NOT NULL,
  "UserID" INTEGER NOT NULL,
  "GISRadarSequenceGroupID" INTEGER NOT NULL,
  "Priority" INTEGER NOT NULL,
  PRIMARY KEY ("GISScheduleID"));
CREATE TABLE "HealthCheckFailures" (
  "HealthCheckFailureID" INTEGER NOT NULL,
  "RecordingStatusID" INTEGER,
  "SignalStatusID" INTEGER,
  "StorageStatusID" INTEGER,
  "DateTimeFailure" TIMESTAMP NOT NULL,
  PRIMARY KEY ("HealthCheckFailureID"));
CREATE TABLE "HealthChecks" (
  "HealthCheckID" INTEGER NOT NULL,
  "DeviceID" INTEGER,
  "ServerID" INTEGER,
  "FirmwareVersion" VARCHAR(25),
  "ConnectionFailures" INTEGER,
  "RecordingFailures" INTEGER,
  "StorageFailures" INTEGER,
  "VideoSignalFailures" INTEGER,
  "SmartFailures" INTEGER,
  "RecordedStartTime" TIMESTAMP,
  "RecordedEndTime" TIMESTAMP,
  "StatisticsPeriod" INTEGER,
  "CheckStartTime" TIMESTAMP NOT NULL,
  "CheckEndTime" TIMESTAMP NOT NULL,
  PRIMARY KEY ("HealthCheckID"));
CREATE TABLE "HostTypes" (
  "HostTypeID" INTEGER NOT NULL,
  "Name" VARCHAR(80) NOT NULL,
  PRIMARY KEY ("HostTypeID"));
CREATE TABLE "Hosts" (
  "HostID" INTEGER NOT NULL,
  "HostTypeID" INTEGER NOT NULL,
  "NetAddress" VARCHAR(50) NOT NULL,
  "Description" VARCHAR(80),
  "DateTimeAdded" TIMESTAMP DEFAULT CURRENT_TIMESTAMP NOT NULL,
  "LastDateTimeDisconnected" TIMESTAMP,
  "UserID" INTEGER,
  "ServerID" INTEGER,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("HostID"));
CREATE TABLE "Languages" (
  "LanguageID" INTEGER NOT NULL,
  "CultureName" VARCHAR(15),
  "LanguageNameResID" INTEGER,
  PRIMARY KEY ("LanguageID"));
CREATE TABLE "LayoutTiles" (
  "LayoutTileID" INTEGER NOT NULL,
  "LayoutID" INTEGER NOT NULL,
  "RelativeSize" INTEGER NOT NULL,
  "PositionX" INTEGER NOT NULL,
  "PositionY" INTEGER NOT NULL,
  PRIMARY KEY ("LayoutTileID"));
CREATE TABLE "Layouts" (
  "LayoutID" INTEGER NOT NULL,
  "Description" VARCHAR(30),
  "BaseSize" INTEGER,
  "IsUserDefined" SMALLINT NOT NULL,
  PRIMARY KEY ("LayoutID"));
CREATE TABLE "Licenses" (
  "LicenseID" INTEGER NOT NULL,
  "LicenseKey" BLOB SUB_TYPE TEXT NOT NULL,
  "SystemKey" VARCHAR(255) NOT NULL,
  "ServerID" INTEGER,
  "LicenseType" INTEGER,
  "DateTimeAdded" TIMESTAMP DEFAULT CURRENT_TIMESTAMP NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("LicenseID"));
CREATE TABLE "MacroCommands" (
  "MacroCommandID" INTEGER NOT NULL,
  "MacroID" INTEGER,
  "ActionItemID" INTEGER,
  "MacroCommandType" INTEGER NOT NULL,
  "CommandParams" BLOB SUB_TYPE TEXT,
  "NextCommandID" INTEGER,
  "JumpCommandID" INTEGER,
  PRIMARY KEY ("MacroCommandID"));
CREATE TABLE "MacroPermissions" (
  "MacroPermissionID" INTEGER NOT NULL,
  "MacroID" INTEGER NOT NULL,
  "RoleID" INTEGER,
  "UserID" INTEGER,
  "PermissionID" INTEGER NOT NULL,
  "PrivLevel" INTEGER NOT NULL,
  PRIMARY KEY ("MacroPermissionID"));
CREATE TABLE "Macros" (
  "MacroID" INTEGER NOT NULL,
  "MacroName" VARCHAR(40),
  "MacroDescription" VARCHAR(80),
  "FirstCommandID" INTEGER,
  "UserID" INTEGER,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("MacroID"));
CREATE TABLE "Manufacturers" (
  "ManufacturerID" INTEGER NOT NULL,
  "Name" VARCHAR(100) NOT NULL,
  PRIMARY KEY ("ManufacturerID"));
CREATE TABLE "MapActions" (
  "MapActionID" INTEGER NOT NULL,
  "ActionItemID" INTEGER NOT NULL,
  "MarkerID" INTEGER NOT NULL,
  PRIMARY KEY ("MapActionID"));
CREATE TABLE "MapOrgGroups" (
  "MapOrgGroupID" INTEGER NOT NULL,
  "MapID" INTEGER NOT NULL,
  "CustomGroupID" INTEGER NOT NULL,
  PRIMARY KEY ("MapOrgGroupID"));
CREATE TABLE "Maps" (
  "MapID" INTEGER NOT NULL,
  "SharedFileID" INTEGER,
  "MapType" INTEGER,
  "MapName" VARCHAR(50),
  "MapDescription" VARCHAR(80),
  "CenterLat" DOUBLE PRECISION,
  "CenterLong" DOUBLE PRECISION,
  "ZoomLevel" INTEGER NOT NULL,
  PRIMARY KEY ("MapID"));
CREATE TABLE "Markers" (
  "MarkerID" INTEGER NOT NULL,
  "MapID" INTEGER,
  "UserIconID" INTEGER,
  "DeviceID" INTEGER,
  "ServerID" INTEGER,
  "TargetMapID" INTEGER,
  "MarkerType" INTEGER,
  "Latitude" DOUBLE PRECISION,
  "Longitude" DOUBLE PRECISION,
  "Altitude" DOUBLE PRECISION,
  "PointX" INTEGER,
  "PointY" INTEGER,
  "IsDisplayEnabled" SMALLINT,
  "Rotation" INTEGER,
  "MapLinkXml" BLOB SUB_TYPE TEXT,
  "FacilityTypeID" INTEGER,
  "CoordinateType" INTEGER,
  "SiteID" INTEGER,
  PRIMARY KEY ("MarkerID"));
CREATE TABLE "MessageSendGroups" (
  "MessageSendGroupID" INTEGER NOT NULL,
  "Description" VARCHAR(100),
  PRIMARY KEY ("MessageSendGroupID"));
CREATE TABLE "MetadataDeviceModelSettings" (
  "MetadataDeviceModelSettingID" INTEGER NOT NULL,
  "MetadataDeviceModelID" INTEGER NOT NULL,
  "Attribute" VARCHAR(100) NOT NULL,
  "Value" VARCHAR(255),
  PRIMARY KEY ("MetadataDeviceModelSettingID"));
CREATE TABLE "MetadataDeviceModels" (
  "MetadataDeviceModelID" INTEGER NOT NULL,
  "DeviceModelID" INTEGER NOT NULL,
  "DSIDeviceTypeID" INTEGER,
  "DSIDeviceModelID" INTEGER,
  "DefaultLoginName" VARCHAR(20),
  "DefaultPassword" VARCHAR(64),
  "DefaultPort" INTEGER,
  "SupportProtocols" INTEGER,
  PRIMARY KEY ("MetadataDeviceModelID"));
CREATE TABLE "MetadataGroupMembers" (
  "MetadataGroupMemberID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "TerminalID" INTEGER,
  PRIMARY KEY ("MetadataGroupMemberID"));
CREATE TABLE "MetadataSettings" (
  "MetadataSettingID" INTEGER NOT NULL,
  "MetadataGroupMemberID" INTEGER NOT NULL,
  "Attribute" VARCHAR(100) NOT NULL,
  "Value" VARCHAR(255),
  PRIMARY KEY ("MetadataSettingID"));
CREATE TABLE "MonitoredProcs" (
  "MonitoredProcID" INTEGER NOT NULL,
  "Host" VARCHAR(50) NOT NULL,
  "FilePath" VARCHAR(255) NOT NULL,
  "CmdLineArgs" VARCHAR(255),
  PRIMARY KEY ("MonitoredProcID"));
CREATE TABLE "NetAddressFilters" (
  "NetAddressFilterID" INTEGER NOT NULL,
  "UserID" INTEGER,
  "RoleID" INTEGER,
  "HostTypeID" INTEGER,
  "BeginAddress" VARCHAR(50) NOT NULL,
  "EndAddress" VARCHAR(50),
  "FilterMethod" INTEGER,
  "Order" INTEGER,
  PRIMARY KEY ("NetAddressFilterID"));
CREATE TABLE "NetworkDeviceModels" (
  "NetworkDeviceModelID" INTEGER NOT NULL,
  "DeviceModelID" INTEGER NOT NULL,
  "DSIDeviceTypeID" INTEGER,
  "DSIDeviceModelID" INTEGER,
  "DefaultLoginName" VARCHAR(20),
  "DefaultPassword" VARCHAR(64),
  "DefaultPort" INTEGER,
  "DefaultSearchPort" INTEGER,
  "DefaultConfigURL" VARCHAR(80),
  "MaxCameraCount" INTEGER NOT NULL,
  "MaxAudioInCount" INTEGER NOT NULL,
  "MaxAudioOutCount" INTEGER NOT NULL,
  "MaxSensorCount" INTEGER NOT NULL,
  "MaxRelayCount" INTEGER NOT NULL,
  "SupportsAbsolutePosition" SMALLINT NOT NULL,
  "SupportsMotionDetection" SMALLINT NOT NULL,
  "SupportsControlFrameRate" SMALLINT NOT NULL,
  "SupportsControlResolution" SMALLINT NOT NULL,
  "MaxPresetCount" INTEGER NOT NULL,
  "SupportsMenu" SMALLINT NOT NULL,
  "SupportsPTZ" SMALLINT NOT NULL,
  "MaxAuxiliaryCount" INTEGER NOT NULL,
  "SupportsLight" SMALLINT NOT NULL,
  "SupportsWiper" SMALLINT NOT NULL,
  "MaxPresetTourCount" INTEGER NOT NULL,
  "MaxPatternTourCount" INTEGER NOT NULL,
  "MaxSwingCount" INTEGER NOT NULL,
  "MaxOtherTourCount" INTEGER NOT NULL,
  "MaxStreamCount" INTEGER NOT NULL,
  "SupportDualLiveStream" SMALLINT NOT NULL,
  "SingleLiveStreamNo" INTEGER NOT NULL,
  "DivisionLiveStreamNo" INTEGER NOT NULL,
  "SupportVideoAnalysis" SMALLINT NOT NULL,
  "SupportPTZSpeed" SMALLINT NOT NULL,
  "IsVariableUnitCount" SMALLINT NOT NULL,
  "SupportSearchPort" SMALLINT NOT NULL,
  "DefaultSetupPort" INTEGER,
  "SupportSetupPort" SMALLINT,
  "SupportStreamURL" SMALLINT,
  "SupportHardwareAreaZoom" SMALLINT,
  "SupportClipBackup" SMALLINT,
  "ClipBackupPort" INTEGER,
  "SupportHealthCheck" SMALLINT,
  "HealthCheckPort" INTEGER,
  PRIMARY KEY ("NetworkDeviceModelID"));
CREATE TABLE "NetworkDrives" (
  "NetworkDriveID" INTEGER NOT NULL,
  "StorageServerID" INTEGER NOT NULL,
  "Description" VARCHAR(100),
  "NetworkPath" VARCHAR(255),
  "NetworkLogin" VARCHAR(30),
  "NetworkPassword" VARCHAR(64),
  PRIMARY KEY ("NetworkDriveID"));
CREATE TABLE "PTZCalibrationSettings" (
  "PTZCalibrationSettingID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "MaxTiltValue" INTEGER NOT NULL,
  "MaxPanValue" INTEGER NOT NULL,
  "ToleranceTilt" INTEGER,
  "TolerancePan" INTEGER,
  PRIMARY KEY ("PTZCalibrationSettingID"));
CREATE TABLE "PTZCalibrationZoomSettings" (
  "PTZCalibrationZoomSettingID" INTEGER NOT NULL,
  "PTZCalibrationSettingID" INTEGER NOT NULL,
  "ZoomRatio" INTEGER NOT NULL,
  "ZoomValue" INTEGER NOT NULL,
  PRIMARY KEY ("PTZCalibrationZoomSettingID"));
CREATE TABLE "PasswordRules" (
  "PasswordRuleID" INTEGER NOT NULL,
  "ExpirationMethod" INTEGER NOT NULL,
  "ExpirationDate" TIMESTAMP,
  "ShowExpirationMessage" SMALLINT NOT NULL,
  "ExpirationMessageDay" INTEGER NOT NULL,
  "ExpirationMessageInterval" INTEGER NOT NULL,
  "LastUpdated" TIMESTAMP NOT NULL,
  "ExpirationDuration" INTEGER,
  PRIMARY KEY ("PasswordRuleID"));
CREATE TABLE "Permissions" (
  "PermissionID" INTEGER NOT NULL,
  "Name" VARCHAR(30) NOT NULL,
  "DisplayNameResID" INTEGER,
  "DescriptionResID" INTEGER,
  "PermissionStyle" INTEGER NOT NULL,
  "PermissionType" INTEGER NOT NULL,
  "DefaultPrivLevel" INTEGER NOT NULL,
  "IsListPermission" SMALLINT NOT NULL,
  "IsEditableByDefault" SMALLINT NOT NULL,
  PRIMARY KEY ("PermissionID"));
CREATE TABLE "PresetTours" (
  "PresetTourID" INTEGER NOT NULL,
  "CameraItemID" INTEGER NOT NULL,
  "TourID" INTEGER NOT NULL,
  "DwellTime" INTEGER NOT NULL,
  "Sequence" INTEGER NOT NULL,
  PRIMARY KEY ("PresetTourID"));
CREATE TABLE "ProximityCameras" (
  "ProximityCameraID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "RelatedCameraID" INTEGER NOT NULL,
  "Sequence" INTEGER NOT NULL,
  "ProximityCameraType" INTEGER,
  PRIMARY KEY ("ProximityCameraID"));
CREATE TABLE "RecognitionAreaLines" (
  "RecognitionAreaLineID" INTEGER NOT NULL,
  "RecognitionAreaSettingID" INTEGER NOT NULL,
  "PresetNo" INTEGER,
  "Position1x" INTEGER,
  "Position1y" INTEGER,
  "Position2x" INTEGER,
  "Position2y" INTEGER,
  "Position3x" INTEGER,
  "Position3y" INTEGER,
  "Position4x" INTEGER,
  "Position4y" INTEGER,
  "AbsolutePan" INTEGER,
  "AbsoluteTilt" INTEGER,
  "AbsoluteZoom" INTEGER,
  "AbsoluteFocus" INTEGER,
  "IsCenterCoordinates" SMALLINT,
  PRIMARY KEY ("RecognitionAreaLineID"));
CREATE TABLE "RecognitionAreaSettings" (
  "RecognitionAreaSettingID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "HomePresetNo" INTEGER,
  "Description" VARCHAR(80),
  PRIMARY KEY ("RecognitionAreaSettingID"));
CREATE TABLE "RecognitionIgnoreLines" (
  "RecognitionIgnoreLineID" INTEGER NOT NULL,
  "RecognitionAreaLineID" INTEGER,
  "Position1x" INTEGER,
  "Position1y" INTEGER,
  "Position2x" INTEGER,
  "Position2y" INTEGER,
  "Position3x" INTEGER,
  "Position3y" INTEGER,
  "Position4x" INTEGER,
  "Position4y" INTEGER,
  PRIMARY KEY ("RecognitionIgnoreLineID"));
CREATE TABLE "RecognitionImages" (
  "RecognitionImageID" INTEGER NOT NULL,
  "RecognitionID" INTEGER NOT NULL,
  "SavedFileID" INTEGER NOT NULL,
  PRIMARY KEY ("RecognitionImageID"));
CREATE TABLE "RecognitionSchedules" (
  "RecognitionSchedulesID" INTEGER NOT NULL,
  "ScheduleID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  PRIMARY KEY ("RecognitionSchedulesID"));
CREATE TABLE "RecognitionServerLogs" (
  "RecognitionServerLogID" INTEGER NOT NULL,
  "RecognitionObjectName" VARCHAR(30),
  "PlateLeftTopX" INTEGER,
  "PlateLeftTopY" INTEGER,
  "PlateRightBottomX" INTEGER,
  "PlateRightBottomY" INTEGER,
  "Latitude" DOUBLE PRECISION,
  "Longitude" DOUBLE PRECISION,
  "Description" VARCHAR(100),
  "Gender" VARCHAR(10),
  "Age" INTEGER,
  "RecognitionRate" INTEGER,
  "CommandResult" VARCHAR(30),
  "SavedFileID" INTEGER,
  "RecognitionViolationTypeID" INTEGER,
  PRIMARY KEY ("RecognitionServerLogID"));
CREATE TABLE "RecognitionSettings" (
  "RecognitionSettingID" INTEGER NOT NULL,
  "IsDefaultSystemSetting" SMALLINT NOT NULL,
  "RecognitionInterval" INTEGER,
  "RecognitionTimeInterval1" INTEGER,
  "RecognitionTimeInterval2" INTEGER,
  "RecognitionTimeInterval3" INTEGER,
  "RecognitionTimeInterval4" INTEGER,
  "RecognitionTimeInterval5" INTEGER,
  "AutoZoomRate1" INTEGER,
  "AutoZoomRate2" INTEGER,
  "AutoZoomRate3" INTEGER,
  "AutoZoomRate4" INTEGER,
  "AutoZoomRate5" INTEGER,
  "TourTimeInterval" INTEGER,
  "UseAreaSemiAutoMode" SMALLINT,
  "UseAbsoluteSemiAutoMode" SMALLINT,
  "UseAutoMode" SMALLINT,
  "UseNonAbsoluteAutoMode" SMALLINT,
  "UseTourMode" SMALLINT,
  "UniqueCode" VARCHAR(30),
  "IsSchoolZone" SMALLINT,
  "RecognitionOptionXml" BLOB SUB_TYPE TEXT,
  PRIMARY KEY ("RecognitionSettingID"));
CREATE TABLE "RecognitionStates" (
  "RecognitionStateID" INTEGER NOT NULL,
  "RecognitionStateNameResID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("RecognitionStateID"));
CREATE TABLE "RecognitionStatistics" (
  "RecognitionStatisticID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "UserID" INTEGER NOT NULL,
  "RecognitionStatisticDateTime" TIMESTAMP NOT NULL,
  "SharedFileID" INTEGER,
  PRIMARY KEY ("RecognitionStatisticID"));
CREATE TABLE "RecognitionViolationTypes" (
  "RecognitionViolationTypeID" INTEGER NOT NULL,
  "ViolationTypeNameResID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("RecognitionViolationTypeID"));
CREATE TABLE "Recognitions" (
  "RecognitionID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "UserID" INTEGER,
  "RecognitionStartDateTime" TIMESTAMP NOT NULL,
  "RecognitionEndDateTime" TIMESTAMP,
  "RegistrationNumber" VARCHAR(20) NOT NULL,
  "RecognitionStatesID" INTEGER,
  "RecognitionConfirmed" SMALLINT,
  PRIMARY KEY ("RecognitionID"));
CREATE TABLE "RecordingDevices" (
  "RecordingDeviceID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "RecordingSpaceID" INTEGER NOT NULL,
  PRIMARY KEY ("RecordingDeviceID"));
CREATE TABLE "RecordingSchedules" (
  "RecordingScheduleID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "ScheduleID" INTEGER NOT NULL,
  "IsContinuousRecord" SMALLINT NOT NULL,
  "IsAudioRecord" SMALLINT NOT NULL,
  "IsVCAMetaRecord" SMALLINT NOT NULL,
  "ConserveSpaceContinuous" SMALLINT NOT NULL,
  "FrameRateMJPEG" INTEGER NOT NULL,
  "HasMotionInput" SMALLINT NOT NULL,
  "HasSensorInput" SMALLINT NOT NULL,
  "HasOtherCameraInput" SMALLINT NOT NULL,
  "HasMetadataInput" SMALLINT NOT NULL,
  "ConserveSpaceEvent" SMALLINT NOT NULL,
  "RaiseAlarm" SMALLINT NOT NULL,
  "PreRecord" INTEGER NOT NULL,
  "PostRecord" INTEGER NOT NULL,
  "Priority" INTEGER NOT NULL,
  "IsDefault" SMALLINT NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("RecordingScheduleID"));
CREATE TABLE "RecordingSpaces" (
  "RecordingSpaceID" INTEGER NOT NULL,
  "RecordingStorageID" INTEGER NOT NULL,
  "Usage" INTEGER NOT NULL,
  "RecordingQuota" INTEGER NOT NULL,
  "DeviceSelectionType" INTEGER NOT NULL,
  "Description" VARCHAR(50),
  PRIMARY KEY ("RecordingSpaceID"));
CREATE TABLE "RecordingStatuses" (
  "RecordingStatusID" INTEGER NOT NULL,
  "HealthCheckID" INTEGER,
  "DeviceID" INTEGER,
  "IsContinuous" SMALLINT,
  "IsEvent" SMALLINT,
  "RecordedStartTime" TIMESTAMP,
  "RecordedEndTime" TIMESTAMP,
  "StreamingFps" INTEGER,
  "StreamingBps" BIGINT,
  "WritingFps" INTEGER,
  "WritingBps" BIGINT,
  "RecordedSize" BIGINT,
  "CodecType" INTEGER,
  "VideoWidth" INTEGER,
  "VideoHeight" INTEGER,
  "DateTimeChecked" TIMESTAMP NOT NULL,
  "IsFailed" SMALLINT NOT NULL,
  "StatisticsPeriod" INTEGER,
  PRIMARY KEY ("RecordingStatusID"));
CREATE TABLE "RecordingStorages" (
  "RecordingStorageID" INTEGER NOT NULL,
  "StorageServerID" INTEGER NOT NULL,
  "NetworkDriveID" INTEGER,
  "RootPath" VARCHAR(255) NOT NULL,
  "MaximumRecordSpace" INTEGER NOT NULL,
  "MaximumRecordUnit" INTEGER NOT NULL,
  "MinimumFreeSpace" INTEGER NOT NULL,
  "MinimumFreeUnit" INTEGER NOT NULL,
  "StorageUseType" INTEGER,
  PRIMARY KEY ("RecordingStorageID"));
CREATE TABLE "Relays" (
  "RelayID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("RelayID"));
CREATE TABLE "Resolutions" (
  "ResolutionID" INTEGER NOT NULL,
  "DisplayName" VARCHAR(30) NOT NULL,
  "ResolutionWidth" INTEGER NOT NULL,
  "ResolutionHeight" INTEGER NOT NULL,
  PRIMARY KEY ("ResolutionID"));
CREATE TABLE "ResourceChecks" (
  "ResourceCheckID" INTEGER NOT NULL,
  "SystemSpecID" INTEGER,
  "DeviceID" INTEGER,
  "HostID" INTEGER,
  "CpuUsages" INTEGER,
  "MemoryUsages" BIGINT,
  "NetReceiveBps" BIGINT,
  "NetSendBps" BIGINT,
  "ProcCpuUsages" INTEGER,
  "ProcMemoryUsages" BIGINT,
  "ProcHandles" INTEGER,
  "ProcGDIObjects" INTEGER,
  "ProcThreads" INTEGER,
  "DateTimeChecked" TIMESTAMP NOT NULL,
  PRIMARY KEY ("ResourceCheckID"));
CREATE TABLE "ResourceTexts" (
  "ResourceTextID" INTEGER NOT NULL,
  "ResourceID" INTEGER NOT NULL,
  "LanguageID" INTEGER NOT NULL,
  "Text" BLOB SUB_TYPE TEXT,
  PRIMARY KEY ("ResourceTextID"));
CREATE TABLE "Resources" (
  "ResourceID" INTEGER NOT NULL,
  "Description" VARCHAR(80),
  PRIMARY KEY ("ResourceID"));
CREATE TABLE "Roles" (
  "RoleID" INTEGER NOT NULL,
  "RoleName" VARCHAR(80),
  "Description" VARCHAR(80),
  "Administrator" SMALLINT NOT NULL,
  "DateTimeAdded" TIMESTAMP DEFAULT CURRENT_TIMESTAMP NOT NULL,
  "ActiveDirectoryRole" SMALLINT NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  "PasswordRuleID" INTEGER,
  PRIMARY KEY ("RoleID"));
CREATE TABLE "SSFailovers" (
  "SSFailoverID" INTEGER NOT NULL,
  "StorageServerID" INTEGER,
  "DeviceID" INTEGER,
  "FailoverSSID" INTEGER,
  "Sequence" INTEGER,
  PRIMARY KEY ("SSFailoverID"));
CREATE TABLE "SavedFiles" (
  "SavedFileID" INTEGER NOT NULL,
  "EventLogID" INTEGER,
  "ServerID" INTEGER,
  "DeviceID" INTEGER,
  "SavedFileType" INTEGER NOT NULL,
  "FileName" VARCHAR(150) NOT NULL,
  "FolderPath" VARCHAR(200),
  "FileSize" INTEGER,
  "FileType" INTEGER,
  "SavedTime" TIMESTAMP,
  "ManagedFileName" VARCHAR(32),
  "Hash" VARCHAR(32),
  PRIMARY KEY ("SavedFileID"));
CREATE TABLE "Schedules" (
  "ScheduleID" INTEGER NOT NULL,
  "ScheduleName" VARCHAR(40),
  "ScheduleType" INTEGER NOT NULL,
  "IsAdvanced" SMALLINT NOT NULL,
  "UseRecurrence" SMALLINT NOT NULL,
  "RecurrencePattern" INTEGER NOT NULL,
  "DateCoveragePeriod" INTEGER NOT NULL,
  "TimeCoveragePeriod" INTEGER NOT NULL,
  "WeekNumber" INTEGER,
  "YearNumber" INTEGER,
  "MonthNumber" INTEGER NOT NULL,
  "DayNumber" INTEGER,
  "UseSunriseToSunset" SMALLINT NOT NULL,
  "SunriseOffset" INTEGER,
  "SunsetOffset" INTEGER,
  "CalendarType" INTEGER NOT NULL,
  "RecurrenceStart" TIMESTAMP,
  "RecurrenceRangeType" INTEGER,
  "RecurrenceCount" INTEGER,
  "RecurrenceEndDate" TIMESTAMP,
  "DateTimeAdded" TIMESTAMP DEFAULT CURRENT_TIMESTAMP NOT NULL,
  "IsDefault" SMALLINT NOT NULL,
  "TimeZone" VARCHAR(50),
  "IsUserDefined" SMALLINT NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("ScheduleID"));
CREATE TABLE "SearchVideoAnalysisSettings" (
  "SearchVideoAnalysisSettingID" INTEGER NOT NULL,
  "VideoAnalysisSettingID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "UserID" INTEGER,
  "Name" VARCHAR(40),
  "VAType" INTEGER,
  PRIMARY KEY ("SearchVideoAnalysisSettingID"));
CREATE TABLE "SendGroupAssignments" (
  "SendGroupAssignmentID" INTEGER NOT NULL,
  "MessageSendGroupID" INTEGER NOT NULL,
  "UserID" INTEGER,
  "RoleID" INTEGER,
  PRIMARY KEY ("SendGroupAssignmentID"));
CREATE TABLE "Sensors" (
  "SensorID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "SensorIgnoreSeconds" INTEGER,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("SensorID"));
CREATE TABLE "Sequence_x_Views" (
  "Sequence_x_ViewID" INTEGER NOT NULL,
  "SequenceID" INTEGER,
  "ViewLayoutID" INTEGER,
  "CameraID" INTEGER,
  "MapID" INTEGER,
  "SharedFileID" INTEGER,
  "ItemOrder" INTEGER,
  "DwellTime" INTEGER,
  "ViewSingle" SMALLINT NOT NULL,
  PRIMARY KEY ("Sequence_x_ViewID"));
CREATE TABLE "Sequences" (
  "SequenceID" INTEGER NOT NULL,
  "Description" VARCHAR(50) NOT NULL,
  "UserID" INTEGER,
  PRIMARY KEY ("SequenceID"));
CREATE TABLE "ServerChannels" (
  "ServerChannelID" INTEGER NOT NULL,
  "ServerID" INTEGER NOT NULL,
  "DeviceID" INTEGER NOT NULL,
  "ChannelNo" INTEGER NOT NULL,
  "ChannelType" INTEGER NOT NULL,
  PRIMARY KEY ("ServerChannelID"));
CREATE TABLE "ServerSettings" (
  "ServerSettingID" INTEGER NOT NULL,
  "ServerID" INTEGER NOT NULL,
  "Attribute" VARCHAR(100),
  "Value" VARCHAR(255),
  PRIMARY KEY ("ServerSettingID"));
CREATE TABLE "Servers" (
  "ServerID" INTEGER NOT NULL,
  "ServerType" INTEGER NOT NULL,
  "Priority" INTEGER NOT NULL,
  "HostName" VARCHAR(50),
  "IP" VARCHAR(15),
  "Port" INTEGER NOT NULL,
  "SiteID" INTEGER,
  "IsGatewayBRANELOR" SMALLINT NOT NULL,
  "DateTimeAdded" TIMESTAMP DEFAULT CURRENT_TIMESTAMP NOT NULL,
  "FailoverStartOn" INTEGER,
  "FailoverCheckDuration" INTEGER,
  "Enabled" SMALLINT NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("ServerID"));
CREATE TABLE "ServiceCodes" (
  "ServiceCodeID" INTEGER NOT NULL,
  "ServiceCodeNameResID" INTEGER NOT NULL,
  "Color" VARCHAR(50) NOT NULL,
  PRIMARY KEY ("ServiceCodeID"));
CREATE TABLE "SharedFiles" (
  "SharedFileID" INTEGER NOT NULL,
  "UserID" INTEGER,
  "SharedType" INTEGER,
  "FileName" VARCHAR(150) NOT NULL,
  "ManagedFileName" VARCHAR(32),
  "RelativeFolderPath" VARCHAR(200),
  "FileType" INTEGER,
  "FileSize" INTEGER,
  "Hash" VARCHAR(32),
  PRIMARY KEY ("SharedFileID"));
CREATE TABLE "SignalStatuses" (
  "SignalStatusID" INTEGER NOT NULL,
  "HealthCheckID" INTEGER,
  "DeviceID" INTEGER,
  "StatusType" INTEGER,
  "DateTimeChecked" TIMESTAMP NOT NULL,
  "IsFailed" SMALLINT DEFAULT 0 NOT NULL,
  "StatisticsPeriod" INTEGER,
  PRIMARY KEY ("SignalStatusID"));
CREATE TABLE "SitePermissions" (
  "SitePermissionID" INTEGER NOT NULL,
  "SiteID" INTEGER NOT NULL,
  "RoleID" INTEGER,
  "UserID" INTEGER,
  "PermissionID" INTEGER NOT NULL,
  "PrivLevel" INTEGER NOT NULL,
  PRIMARY KEY ("SitePermissionID"));
CREATE TABLE "Sites" (
  "SiteID" INTEGER NOT NULL,
  "CustomGroupID" INTEGER,
  "Name" VARCHAR(50),
  "Country" VARCHAR(50),
  "State" VARCHAR(50),
  "City" VARCHAR(50),
  "Latitude" DOUBLE PRECISION NOT NULL,
  "Longitude" DOUBLE PRECISION NOT NULL,
  "TimeZone" VARCHAR(50),
  "Company" VARCHAR(50),
  "Address" VARCHAR(250),
  "PolicePhone" VARCHAR(20),
  "FirePhone" VARCHAR(20),
  "Phone" VARCHAR(20),
  "PrimaryContact" VARCHAR(100),
  "SecondaryContact" VARCHAR(100),
  "DateTimeAdded" TIMESTAMP DEFAULT CURRENT_TIMESTAMP NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  "AssetOwner" VARCHAR(50),
  "MaintenanceCo" VARCHAR(50),
  "Description" VARCHAR(80),
  "DateTimeOpened" TIMESTAMP,
  "Reserved1" VARCHAR(50),
  "Reserved2" VARCHAR(50),
  "Email" VARCHAR(100),
  PRIMARY KEY ("SiteID"));
CREATE TABLE "SmartPolices" (
  "SmartPoliceID" INTEGER NOT NULL,
  "MobileProjectKey" VARCHAR(255) NOT NULL,
  "MobileRegisterKey" VARCHAR(255) NOT NULL,
  "MobileName" VARCHAR(30),
  "DateTimeAdded" TIMESTAMP,
  "CameraID" INTEGER,
  PRIMARY KEY ("SmartPoliceID"));
CREATE TABLE "SpecificDates" (
  "SpecificDateID" INTEGER NOT NULL,
  "ScheduleID" INTEGER NOT NULL,
  "SpecificDay" TIMESTAMP NOT NULL,
  PRIMARY KEY ("SpecificDateID"));
CREATE TABLE "StartedBackups" (
  "StartedBackupID" INTEGER NOT NULL,
  "BackupID" INTEGER NOT NULL,
  "ReservedTime" TIMESTAMP,
  "StartTime" TIMESTAMP,
  "FinishTime" TIMESTAMP,
  "Status" INTEGER NOT NULL,
  "BackupFileCount" INTEGER,
  "BackupFileSize" INTEGER,
  "FailureReason" VARCHAR(100),
  PRIMARY KEY ("StartedBackupID"));
CREATE TABLE "StorageServers" (
  "StorageServerID" INTEGER NOT NULL,
  "ServerID" INTEGER NOT NULL,
  "Name" VARCHAR(80) NOT NULL,
  "StreamingAddress" VARCHAR(50),
  "TCPLivePort" INTEGER NOT NULL,
  "TCPPlaybackPort" INTEGER NOT NULL,
  "MaximumRecordDays" INTEGER NOT NULL,
  "RecompressDays" INTEGER NOT NULL,
  "RecompressFrameRate" INTEGER NOT NULL,
  "IsRemoteServer" SMALLINT NOT NULL,
  "RemoteLogin" VARCHAR(20),
  "RemotePassword" VARCHAR(32),
  "MaxFailoverRecording" INTEGER,
  "MaxFailoverStreaming" INTEGER,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("StorageServerID"));
CREATE TABLE "StorageStatuses" (
  "StorageStatusID" INTEGER NOT NULL,
  "HealthCheckID" INTEGER,
  "DeviceID" INTEGER,
  "ServerID" INTEGER,
  "StatusType" INTEGER NOT NULL,
  "Path" VARCHAR(50),
  "Description" VARCHAR(128),
  "DateTimeChecked" TIMESTAMP NOT NULL,
  "IsFailed" SMALLINT NOT NULL,
  "StatisticsPeriod" INTEGER,
  PRIMARY KEY ("StorageStatusID"));
CREATE TABLE "StreamingRelayServers" (
  "StreamingRelayServerID" INTEGER NOT NULL,
  "StorageServerID" INTEGER NOT NULL,
  "RelayServerLocalAdress" VARCHAR(100),
  "RelayServerPublicAddress" VARCHAR(100),
  "RelayServerPort" INTEGER NOT NULL,
  PRIMARY KEY ("StreamingRelayServerID"));
CREATE TABLE "SystemPermissions" (
  "SystemPermissionID" INTEGER NOT NULL,
  "RoleID" INTEGER,
  "UserID" INTEGER,
  "PermissionID" INTEGER NOT NULL,
  "PrivLevel" INTEGER NOT NULL,
  PRIMARY KEY ("SystemPermissionID"));
CREATE TABLE "SystemSettings" (
  "SystemSettingID" INTEGER NOT NULL,
  "Attribute" VARCHAR(100) NOT NULL,
  "Value" VARCHAR(255),
  PRIMARY KEY ("SystemSettingID"));
CREATE TABLE "SystemSpecs" (
  "SystemSpecID" INTEGER NOT NULL,
  "DeviceID" INTEGER,
  "HostID" INTEGER,
  "OperatingSystem" VARCHAR(50),
  "ProcessorCount" INTEGER,
  "ProcessorName" VARCHAR(50),
  "Memory" BIGINT,
  "GraphicCard" VARCHAR(50),
  "NetworkCard" VARCHAR(50),
  "Mainboard" VARCHAR(30),
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("SystemSpecID"));
CREATE TABLE "TileAssignments" (
  "TileAssignmentID" INTEGER NOT NULL,
  "ViewLayoutID" INTEGER NOT NULL,
  "LocationX" INTEGER DEFAULT 1 NOT NULL,
  "LocationY" INTEGER DEFAULT 1 NOT NULL,
  "IsAutoAssign" SMALLINT DEFAULT 0 NOT NULL,
  "CameraID" INTEGER,
  "MapID" INTEGER,
  "SharedFileID" INTEGER,
  "Page" INTEGER DEFAULT 0 NOT NULL,
  "PresetNo" INTEGER,
  PRIMARY KEY ("TileAssignmentID"));
CREATE TABLE "TimeCoverages" (
  "TimeCoverageID" INTEGER NOT NULL,
  "WeekCoverageID" INTEGER,
  "ScheduleID" INTEGER NOT NULL,
  "TimeFrom" TIMESTAMP,
  "TimeTo" TIMESTAMP,
  "IsDayAfter" SMALLINT NOT NULL,
  "IsAdvanced" SMALLINT NOT NULL,
  PRIMARY KEY ("TimeCoverageID"));
CREATE TABLE "Tours" (
  "TourID" INTEGER NOT NULL,
  "CameraID" INTEGER,
  "TourName" VARCHAR(100),
  "TourType" INTEGER NOT NULL,
  "TourNumber" INTEGER NOT NULL,
  "TourOrder" INTEGER NOT NULL,
  PRIMARY KEY ("TourID"));
CREATE TABLE "TrackingCameraConnections" (
  "TrackingCameraConnectionID" INTEGER NOT NULL,
  "TrackingCameraID" INTEGER NOT NULL,
  "FixedCameraID" INTEGER NOT NULL,
  PRIMARY KEY ("TrackingCameraConnectionID"));
CREATE TABLE "TrackingCoordinatesSettings" (
  "TrackingCoordinatesSettingID" INTEGER NOT NULL,
  "CameraID" INTEGER NOT NULL,
  "PositionNumber" INTEGER,
  "AbsolutePan" INTEGER,
  "AbsoluteTilt" INTEGER,
  "AbsoluteZoom" INTEGER,
  "AbsoluteFocus" INTEGER,
  "PresetNo" INTEGER,
  "TolerancePan" INTEGER,
  "ToleranceTilt" INTEGER,
  "AdditionalParams" BLOB SUB_TYPE TEXT,
  PRIMARY KEY ("TrackingCoordinatesSettingID"));
CREATE TABLE "UsagePurposes" (
  "UsagePurposeID" INTEGER NOT NULL,
  "Category" INTEGER,
  "UsagePurposeNameResID" INTEGER NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  PRIMARY KEY ("UsagePurposeID"));
CREATE TABLE "UserIcons" (
  "UserIconID" INTEGER NOT NULL,
  "SharedFileID" INTEGER NOT NULL,
  "IconImageType" INTEGER,
  PRIMARY KEY ("UserIconID"));
CREATE TABLE "UserRoles" (
  "UserRoleID" INTEGER NOT NULL,
  "UserID" INTEGER NOT NULL,
  "RoleID" INTEGER NOT NULL,
  PRIMARY KEY ("UserRoleID"));
CREATE TABLE "UserSettings" (
  "UserSettingID" INTEGER NOT NULL,
  "UserID" INTEGER NOT NULL,
  "Attribute" VARCHAR(100) NOT NULL,
  "Value" VARCHAR(255),
  PRIMARY KEY ("UserSettingID"));
CREATE TABLE "Users" (
  "UserID" INTEGER NOT NULL,
  "UserName" VARCHAR(30) NOT NULL,
  "Password" VARCHAR(32),
  "FirstName" VARCHAR(20),
  "LastName" VARCHAR(20),
  "Description" VARCHAR(100),
  "ActiveDirectoryLogin" SMALLINT,
  "LanguageID" INTEGER,
  "Email" VARCHAR(100),
  "Telephone" VARCHAR(30),
  "Mobile" VARCHAR(30),
  "DateTimeAdded" TIMESTAMP DEFAULT CURRENT_TIMESTAMP NOT NULL,
  "IsDeleted" SMALLINT NOT NULL,
  "PasswordRuleID" INTEGER,
  "PasswordChangedTime" TIMESTAMP,
  "SmartPoliceID" INTEGER,
  "CustomGroupID" INTEGER,
  "UserKind" INTEGER,
  PRIMARY KEY ("UserID"));
CREATE TABLE "VideoAnalysisSettings" (
  "VideoAnalysisSettingID" INTEGER NOT NULL,
  "AnalyzerDataXml" BLOB SUB_TYPE TEXT,
  "AlarmFilter" INTEGER NOT NULL,
  "UseSignalPosition" SMALLINT NOT NULL,
  "SignalPositionX" INTEGER,
  "SignalPositionY" INTEGER,
  "AnalysisSettingType" INTEGER NOT NULL,
  PRIMARY KEY ("VideoAnalysisSettingID"));
CREATE TABLE "VideoAnalyticsLog" (
  "VideoAnalyticsLogID" INTEGER NOT NULL,
  "ObjClassID" INTEGER,
  "ObjClassName" VARCHAR(50),
  "ObjHeight" INTEGER,
  "ObjSpeed" INTEGER,
  "ZoneName" VARCHAR(50),
  "ObjColor1" INTEGER,
  "ObjColor2" INTEGER,
  "ObjColor3" INTEGER,
  "ObjColor4" INTEGER,
  "ObjColor5" INTEGER,
  "ObjColor6" INTEGER,
  "ObjColor7" INTEGER,
  "ObjColor8" INTEGER,
  "ObjColor9" INTEGER,
  "ObjColor10" INTEGER,
  "ObjAreaLeft" INTEGER,
  "ObjAreaTop" INTEGER,
  "ObjAreaRight" INTEGER,
  "ObjAreaBottom" INTEGER,
  "ObjRecoAreaLeft" INTEGER,
  "ObjRecoAreaTop" INTEGER,
  "ObjRecoAreaRight" INTEGER,
  "ObjRecoAreaBottom" INTEGER,
  "ObjLineCount" INTEGER,
  "ObjRecoName" VARCHAR(50),
  PRIMARY KEY ("VideoAnalyticsLogID"));
CREATE TABLE "ViewLayoutPermissions" (
  "ViewLayoutPermissionID" INTEGER NOT NULL,
  "ViewLayoutID" INTEGER NOT NULL,
  "UserID" INTEGER,
  "RoleID" INTEGER,
  "PermissionID" INTEGER NOT NULL,
  "PrivLevel" INTEGER NOT NULL,
  PRIMARY KEY ("ViewLayoutPermissionID"));
CREATE TABLE "ViewLayouts" (
  "ViewLayoutID" INTEGER NOT NULL,
  "LayoutID" INTEGER,
  "Description" VARCHAR(100),
  "BookmarkID" INTEGER,
  "CustomGroupID" INTEGER,
  "UserID" INTEGER,
  "DeviceID" INTEGER,
  "ServicesCodeID" INTEGER,
  PRIMARY KEY ("ViewLayoutID"));
CREATE TABLE "WeekCoverages" (
  "WeekCoverageID" INTEGER NOT NULL,
  "ScheduleID" INTEGER NOT NULL,
  "Weekday" INTEGER NOT NULL,
  "IsAdvanced" SMALLINT NOT NULL,
  PRIMARY KEY ("WeekCoverageID"));
COMMIT;

/* Foreign keys, with the update and delete rules of the [DataColumn] attributes. */
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("ActionTypeID") REFERENCES "ActionTypes" ("ActionTypeID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("ParentAlarmID") REFERENCES "Alarms" ("AlarmID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("RoleID") REFERENCES "Roles" ("RoleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("MessageSendGroupID") REFERENCES "MessageSendGroups" ("MessageSendGroupID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("EmergencyGroupID") REFERENCES "EmergencyGroups" ("EmergencyGroupID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("EmergencyAgentID") REFERENCES "EmergencyAgents" ("EmergencyAgentID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("AlarmID") REFERENCES "Alarms" ("AlarmID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("MacroID") REFERENCES "Macros" ("MacroID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("TourID") REFERENCES "Tours" ("TourID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("RecordingScheduleID") REFERENCES "RecordingSchedules" ("RecordingScheduleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionItems" ADD FOREIGN KEY ("SharedFileID") REFERENCES "SharedFiles" ("SharedFileID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActionLog" ADD FOREIGN KEY ("ActionTypeID") REFERENCES "ActionTypes" ("ActionTypeID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "ActionLog" ADD FOREIGN KEY ("EventLogID") REFERENCES "EventLog" ("EventLogID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "ActionLog" ADD FOREIGN KEY ("AlarmID") REFERENCES "Alarms" ("AlarmID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "ActionTypes" ADD FOREIGN KEY ("ActionGroupID") REFERENCES "ActionGroups" ("ActionGroupID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ActiveDirectoryRoles" ADD FOREIGN KEY ("RoleID") REFERENCES "Roles" ("RoleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "AdministrativeDistricts" ADD FOREIGN KEY ("SiteID") REFERENCES "Sites" ("SiteID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "AlarmChecks" ADD FOREIGN KEY ("ActionLogID") REFERENCES "ActionLog" ("ActionLogID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "AlarmChecks" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "AlarmChecks" ADD FOREIGN KEY ("AlarmStatusID") REFERENCES "AlarmStatus" ("AlarmStatusID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "AlarmChecks" ADD FOREIGN KEY ("ActionTakenID") REFERENCES "ActionsTaken" ("ActionTakenID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "AlarmChecks" ADD FOREIGN KEY ("AlarmPriorityID") REFERENCES "AlarmPriorities" ("AlarmPriorityID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "AlarmChecks" ADD FOREIGN KEY ("AlarmCategoryID") REFERENCES "AlarmCategories" ("AlarmCategoryID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "AlarmOrgGroups" ADD FOREIGN KEY ("AlarmCategoryID") REFERENCES "AlarmCategories" ("AlarmCategoryID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "AlarmOrgGroups" ADD FOREIGN KEY ("SharedFileID") REFERENCES "SharedFiles" ("SharedFileID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "AlarmOrgGroups" ADD FOREIGN KEY ("CustomGroupID") REFERENCES "CustomGroups" ("CustomGroupID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "Alarms" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Alarms" ADD FOREIGN KEY ("AlarmPriorityID") REFERENCES "AlarmPriorities" ("AlarmPriorityID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Alarms" ADD FOREIGN KEY ("AlarmCategoryID") REFERENCES "AlarmCategories" ("AlarmCategoryID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "AssetHistorys" ADD FOREIGN KEY ("SiteID") REFERENCES "Sites" ("SiteID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "AssetHistorys" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "Audios" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "AuxiliaryDevices" ADD FOREIGN KEY ("DeviceModelID") REFERENCES "DeviceModels" ("DeviceModelID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "AuxiliaryDevices" ADD FOREIGN KEY ("ElectronicDisplayID") REFERENCES "ElectronicDisplays" ("ElectronicDisplayID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "AuxiliaryDevices" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "BackupStorages" ADD FOREIGN KEY ("BackupID") REFERENCES "Backups" ("BackupID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "BackupStorages" ADD FOREIGN KEY ("RecordingStorageID") REFERENCES "RecordingStorages" ("RecordingStorageID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Backups" ADD FOREIGN KEY ("StorageServerID") REFERENCES "StorageServers" ("StorageServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Bookmarks" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Bookmarks" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "CameraAudioConnections" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "CameraAudioConnections" ADD FOREIGN KEY ("AudioID") REFERENCES "Audios" ("AudioID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "CameraItems" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "CameraListItems" ADD FOREIGN KEY ("CameraListID") REFERENCES "CameraLists" ("CameraListID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "CameraListItems" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Cameras" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Cameras" ADD FOREIGN KEY ("VideoAnalysisSettingID") REFERENCES "VideoAnalysisSettings" ("VideoAnalysisSettingID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Cameras" ADD FOREIGN KEY ("LowResolutionID") REFERENCES "Resolutions" ("ResolutionID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Cameras" ADD FOREIGN KEY ("NormalResolutionID") REFERENCES "Resolutions" ("ResolutionID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Cameras" ADD FOREIGN KEY ("LiveResolutionID") REFERENCES "Resolutions" ("ResolutionID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "Cameras" ADD FOREIGN KEY ("HardwareResolutionID") REFERENCES "Resolutions" ("ResolutionID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Cameras" ADD FOREIGN KEY ("RecognitionSettingID") REFERENCES "RecognitionSettings" ("RecognitionSettingID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "Cameras" ADD FOREIGN KEY ("TrackingPTZCameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "ConnectionHistory" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ConnectionHistory" ADD FOREIGN KEY ("StorageServerID") REFERENCES "StorageServers" ("StorageServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "CustomGroups" ADD FOREIGN KEY ("ParentCustomGroupID") REFERENCES "CustomGroups" ("CustomGroupID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "DeviceModelSettings" ADD FOREIGN KEY ("DeviceModelID") REFERENCES "DeviceModels" ("DeviceModelID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "DeviceModels" ADD FOREIGN KEY ("DeviceTypeID") REFERENCES "DeviceTypes" ("DeviceTypeID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "DeviceModels" ADD FOREIGN KEY ("ManufacturerID") REFERENCES "Manufacturers" ("ManufacturerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "DevicePermissionSettings" ADD FOREIGN KEY ("DevicePermissionID") REFERENCES "DevicePermissions" ("DevicePermissionID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "DevicePermissions" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "DevicePermissions" ADD FOREIGN KEY ("RoleID") REFERENCES "Roles" ("RoleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "DevicePermissions" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "DevicePermissions" ADD FOREIGN KEY ("PermissionID") REFERENCES "Permissions" ("PermissionID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "DeviceSettings" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Devices" ADD FOREIGN KEY ("DeviceModelID") REFERENCES "DeviceModels" ("DeviceModelID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Devices" ADD FOREIGN KEY ("ParentDeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Devices" ADD FOREIGN KEY ("CustomGroupID") REFERENCES "CustomGroups" ("CustomGroupID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Devices" ADD FOREIGN KEY ("StorageServerID") REFERENCES "StorageServers" ("StorageServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Devices" ADD FOREIGN KEY ("InteropServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Devices" ADD FOREIGN KEY ("SiteID") REFERENCES "Sites" ("SiteID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EmergencyGroupAgents" ADD FOREIGN KEY ("EmergencyGroupID") REFERENCES "EmergencyGroups" ("EmergencyGroupID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "EmergencyGroupAgents" ADD FOREIGN KEY ("EmergencyAgentID") REFERENCES "EmergencyAgents" ("EmergencyAgentID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "EndPointFiles" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "EndPointFiles" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "EndPointLog" ADD FOREIGN KEY ("EventTypeID") REFERENCES "EventTypes" ("EventTypeID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EndPointLog" ADD FOREIGN KEY ("HostID") REFERENCES "Hosts" ("HostID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EndPointLog" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EndPointLog" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EndPointLog" ADD FOREIGN KEY ("EndPointFileID") REFERENCES "EndPointFiles" ("EndPointFileID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EventActionRelations" ADD FOREIGN KEY ("EventTypeID") REFERENCES "EventTypes" ("EventTypeID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "EventActionRelations" ADD FOREIGN KEY ("ActionTypeID") REFERENCES "ActionTypes" ("ActionTypeID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "EventActions" ADD FOREIGN KEY ("EventID") REFERENCES "Events" ("EventID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "EventActions" ADD FOREIGN KEY ("ActionItemID") REFERENCES "ActionItems" ("ActionItemID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "EventActions" ADD FOREIGN KEY ("RecordingScheduleID") REFERENCES "RecordingSchedules" ("RecordingScheduleID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EventActions" ADD FOREIGN KEY ("ScheduleID") REFERENCES "Schedules" ("ScheduleID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EventDataTypes" ADD FOREIGN KEY ("EventTypeID") REFERENCES "EventTypes" ("EventTypeID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "EventInputDevices" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "EventInputDevices" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "EventLog" ADD FOREIGN KEY ("EventTypeID") REFERENCES "EventTypes" ("EventTypeID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "EventLog" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EventLog" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EventLog" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EventLog" ADD FOREIGN KEY ("ScheduleID") REFERENCES "Schedules" ("ScheduleID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "EventLog" ADD FOREIGN KEY ("VideoAnalyticsLogID") REFERENCES "VideoAnalyticsLog" ("VideoAnalyticsLogID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "EventLog" ADD FOREIGN KEY ("RecognitionServerLogID") REFERENCES "RecognitionServerLogs" ("RecognitionServerLogID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "EventLog" ADD FOREIGN KEY ("HostID") REFERENCES "Hosts" ("HostID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "EventTypes" ADD FOREIGN KEY ("EventGroupID") REFERENCES "EventGroups" ("EventGroupID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Events" ADD FOREIGN KEY ("EventTypeID") REFERENCES "EventTypes" ("EventTypeID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Events" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Events" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Events" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Events" ADD FOREIGN KEY ("ScheduleID") REFERENCES "Schedules" ("ScheduleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "FaceRegistrationImages" ADD FOREIGN KEY ("FaceRegistrationsID") REFERENCES "FaceRegistrations" ("FaceRegistrationsID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "FaceRegistrationImages" ADD FOREIGN KEY ("SharedFileID") REFERENCES "SharedFiles" ("SharedFileID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "FacilityAttributes" ADD FOREIGN KEY ("FacilityTypeID") REFERENCES "FacilityTypes" ("FacilityTypeID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "FacilityValues" ADD FOREIGN KEY ("FacilityAttributesID") REFERENCES "FacilityAttributes" ("FacilityAttributesID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "FacilityValues" ADD FOREIGN KEY ("MarkerID") REFERENCES "Markers" ("MarkerID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "FailoverDevices" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "FailoverDevices" ADD FOREIGN KEY ("FailoverHistoryID") REFERENCES "FailoverHistorys" ("FailoverHistoryID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "FailoverHistorys" ADD FOREIGN KEY ("FailedSSID") REFERENCES "StorageServers" ("StorageServerID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "FailoverHistorys" ADD FOREIGN KEY ("FailoverSSID") REFERENCES "StorageServers" ("StorageServerID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "FailureChecks" ADD FOREIGN KEY ("FailureID") REFERENCES "Failures" ("FailureID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "FailureChecks" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "FailureChecks" ADD FOREIGN KEY ("AlarmStatusID") REFERENCES "AlarmStatus" ("AlarmStatusID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Failures" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Failures" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Filters" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "GISBookmarks" ADD FOREIGN KEY ("MarkerID") REFERENCES "Markers" ("MarkerID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "GISRadarSequences" ADD FOREIGN KEY ("GISRadarSequenceGroupID") REFERENCES "GISRadarSequenceGroups" ("GISRadarSequenceGroupID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "GISSOSCoordinates" ADD FOREIGN KEY ("GISSafetyServiceID") REFERENCES "GISSafetyServices" ("GISSafetyServiceID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "GISSafetyServices" ADD FOREIGN KEY ("GISSafetyStateID") REFERENCES "GISSafetyStates" ("GISSafetyStateID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "GISSchedules" ADD FOREIGN KEY ("ScheduleID") REFERENCES "Schedules" ("ScheduleID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "GISSchedules" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "GISSchedules" ADD FOREIGN KEY ("GISRadarSequenceGroupID") REFERENCES "GISRadarSequenceGroups" ("GISRadarSequenceGroupID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "HealthCheckFailures" ADD FOREIGN KEY ("RecordingStatusID") REFERENCES "RecordingStatuses" ("RecordingStatusID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "HealthCheckFailures" ADD FOREIGN KEY ("SignalStatusID") REFERENCES "SignalStatuses" ("SignalStatusID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "HealthCheckFailures" ADD FOREIGN KEY ("StorageStatusID") REFERENCES "StorageStatuses" ("StorageStatusID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "HealthChecks" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "HealthChecks" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Hosts" ADD FOREIGN KEY ("HostTypeID") REFERENCES "HostTypes" ("HostTypeID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Hosts" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Hosts" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "LayoutTiles" ADD FOREIGN KEY ("LayoutID") REFERENCES "Layouts" ("LayoutID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Licenses" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MacroCommands" ADD FOREIGN KEY ("MacroID") REFERENCES "Macros" ("MacroID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MacroCommands" ADD FOREIGN KEY ("ActionItemID") REFERENCES "ActionItems" ("ActionItemID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MacroCommands" ADD FOREIGN KEY ("NextCommandID") REFERENCES "MacroCommands" ("MacroCommandID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "MacroCommands" ADD FOREIGN KEY ("JumpCommandID") REFERENCES "MacroCommands" ("MacroCommandID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "MacroPermissions" ADD FOREIGN KEY ("MacroID") REFERENCES "Macros" ("MacroID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MacroPermissions" ADD FOREIGN KEY ("RoleID") REFERENCES "Roles" ("RoleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MacroPermissions" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MacroPermissions" ADD FOREIGN KEY ("PermissionID") REFERENCES "Permissions" ("PermissionID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Macros" ADD FOREIGN KEY ("FirstCommandID") REFERENCES "MacroCommands" ("MacroCommandID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Macros" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MapActions" ADD FOREIGN KEY ("ActionItemID") REFERENCES "ActionItems" ("ActionItemID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MapActions" ADD FOREIGN KEY ("MarkerID") REFERENCES "Markers" ("MarkerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MapOrgGroups" ADD FOREIGN KEY ("MapID") REFERENCES "Maps" ("MapID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MapOrgGroups" ADD FOREIGN KEY ("CustomGroupID") REFERENCES "CustomGroups" ("CustomGroupID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Maps" ADD FOREIGN KEY ("SharedFileID") REFERENCES "SharedFiles" ("SharedFileID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Markers" ADD FOREIGN KEY ("MapID") REFERENCES "Maps" ("MapID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Markers" ADD FOREIGN KEY ("UserIconID") REFERENCES "UserIcons" ("UserIconID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Markers" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Markers" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Markers" ADD FOREIGN KEY ("TargetMapID") REFERENCES "Maps" ("MapID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Markers" ADD FOREIGN KEY ("FacilityTypeID") REFERENCES "FacilityTypes" ("FacilityTypeID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "Markers" ADD FOREIGN KEY ("SiteID") REFERENCES "Sites" ("SiteID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "MetadataDeviceModelSettings" ADD FOREIGN KEY ("MetadataDeviceModelID") REFERENCES "MetadataDeviceModels" ("MetadataDeviceModelID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MetadataDeviceModels" ADD FOREIGN KEY ("DeviceModelID") REFERENCES "DeviceModels" ("DeviceModelID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MetadataGroupMembers" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MetadataGroupMembers" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "MetadataSettings" ADD FOREIGN KEY ("MetadataGroupMemberID") REFERENCES "MetadataGroupMembers" ("MetadataGroupMemberID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "NetAddressFilters" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "NetAddressFilters" ADD FOREIGN KEY ("RoleID") REFERENCES "Roles" ("RoleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "NetAddressFilters" ADD FOREIGN KEY ("HostTypeID") REFERENCES "HostTypes" ("HostTypeID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "NetworkDeviceModels" ADD FOREIGN KEY ("DeviceModelID") REFERENCES "DeviceModels" ("DeviceModelID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "NetworkDrives" ADD FOREIGN KEY ("StorageServerID") REFERENCES "StorageServers" ("StorageServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "PTZCalibrationSettings" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "PTZCalibrationZoomSettings" ADD FOREIGN KEY ("PTZCalibrationSettingID") REFERENCES "PTZCalibrationSettings" ("PTZCalibrationSettingID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "PresetTours" ADD FOREIGN KEY ("CameraItemID") REFERENCES "CameraItems" ("CameraItemID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "PresetTours" ADD FOREIGN KEY ("TourID") REFERENCES "Tours" ("TourID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ProximityCameras" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ProximityCameras" ADD FOREIGN KEY ("RelatedCameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecognitionAreaLines" ADD FOREIGN KEY ("RecognitionAreaSettingID") REFERENCES "RecognitionAreaSettings" ("RecognitionAreaSettingID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecognitionAreaSettings" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "RecognitionIgnoreLines" ADD FOREIGN KEY ("RecognitionAreaLineID") REFERENCES "RecognitionAreaLines" ("RecognitionAreaLineID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "RecognitionImages" ADD FOREIGN KEY ("RecognitionID") REFERENCES "Recognitions" ("RecognitionID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecognitionImages" ADD FOREIGN KEY ("SavedFileID") REFERENCES "SavedFiles" ("SavedFileID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecognitionSchedules" ADD FOREIGN KEY ("ScheduleID") REFERENCES "Schedules" ("ScheduleID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "RecognitionSchedules" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "RecognitionServerLogs" ADD FOREIGN KEY ("SavedFileID") REFERENCES "SavedFiles" ("SavedFileID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "RecognitionServerLogs" ADD FOREIGN KEY ("RecognitionViolationTypeID") REFERENCES "RecognitionViolationTypes" ("RecognitionViolationTypeID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "RecognitionStatistics" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "RecognitionStatistics" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "RecognitionStatistics" ADD FOREIGN KEY ("SharedFileID") REFERENCES "SharedFiles" ("SharedFileID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "Recognitions" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "Recognitions" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Recognitions" ADD FOREIGN KEY ("RecognitionStatesID") REFERENCES "RecognitionStates" ("RecognitionStateID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "RecordingDevices" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecordingDevices" ADD FOREIGN KEY ("RecordingSpaceID") REFERENCES "RecordingSpaces" ("RecordingSpaceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecordingSchedules" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecordingSchedules" ADD FOREIGN KEY ("ScheduleID") REFERENCES "Schedules" ("ScheduleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecordingSpaces" ADD FOREIGN KEY ("RecordingStorageID") REFERENCES "RecordingStorages" ("RecordingStorageID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecordingStatuses" ADD FOREIGN KEY ("HealthCheckID") REFERENCES "HealthChecks" ("HealthCheckID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecordingStatuses" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "RecordingStorages" ADD FOREIGN KEY ("StorageServerID") REFERENCES "StorageServers" ("StorageServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "RecordingStorages" ADD FOREIGN KEY ("NetworkDriveID") REFERENCES "NetworkDrives" ("NetworkDriveID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Relays" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ResourceChecks" ADD FOREIGN KEY ("SystemSpecID") REFERENCES "SystemSpecs" ("SystemSpecID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ResourceChecks" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "ResourceChecks" ADD FOREIGN KEY ("HostID") REFERENCES "Hosts" ("HostID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "ResourceTexts" ADD FOREIGN KEY ("ResourceID") REFERENCES "Resources" ("ResourceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ResourceTexts" ADD FOREIGN KEY ("LanguageID") REFERENCES "Languages" ("LanguageID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Roles" ADD FOREIGN KEY ("PasswordRuleID") REFERENCES "PasswordRules" ("PasswordRuleID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "SSFailovers" ADD FOREIGN KEY ("StorageServerID") REFERENCES "StorageServers" ("StorageServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SSFailovers" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SSFailovers" ADD FOREIGN KEY ("FailoverSSID") REFERENCES "StorageServers" ("StorageServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SavedFiles" ADD FOREIGN KEY ("EventLogID") REFERENCES "EventLog" ("EventLogID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SavedFiles" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SavedFiles" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SearchVideoAnalysisSettings" ADD FOREIGN KEY ("VideoAnalysisSettingID") REFERENCES "VideoAnalysisSettings" ("VideoAnalysisSettingID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SearchVideoAnalysisSettings" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SearchVideoAnalysisSettings" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SendGroupAssignments" ADD FOREIGN KEY ("MessageSendGroupID") REFERENCES "MessageSendGroups" ("MessageSendGroupID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SendGroupAssignments" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SendGroupAssignments" ADD FOREIGN KEY ("RoleID") REFERENCES "Roles" ("RoleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Sensors" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Sequence_x_Views" ADD FOREIGN KEY ("SequenceID") REFERENCES "Sequences" ("SequenceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Sequence_x_Views" ADD FOREIGN KEY ("ViewLayoutID") REFERENCES "ViewLayouts" ("ViewLayoutID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Sequence_x_Views" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Sequence_x_Views" ADD FOREIGN KEY ("MapID") REFERENCES "Maps" ("MapID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Sequence_x_Views" ADD FOREIGN KEY ("SharedFileID") REFERENCES "SharedFiles" ("SharedFileID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Sequences" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ServerChannels" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ServerChannels" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ServerSettings" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Servers" ADD FOREIGN KEY ("SiteID") REFERENCES "Sites" ("SiteID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "SharedFiles" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SignalStatuses" ADD FOREIGN KEY ("HealthCheckID") REFERENCES "HealthChecks" ("HealthCheckID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SignalStatuses" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "SitePermissions" ADD FOREIGN KEY ("SiteID") REFERENCES "Sites" ("SiteID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SitePermissions" ADD FOREIGN KEY ("RoleID") REFERENCES "Roles" ("RoleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SitePermissions" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SitePermissions" ADD FOREIGN KEY ("PermissionID") REFERENCES "Permissions" ("PermissionID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Sites" ADD FOREIGN KEY ("CustomGroupID") REFERENCES "CustomGroups" ("CustomGroupID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "SmartPolices" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "SpecificDates" ADD FOREIGN KEY ("ScheduleID") REFERENCES "Schedules" ("ScheduleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "StartedBackups" ADD FOREIGN KEY ("BackupID") REFERENCES "Backups" ("BackupID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "StorageServers" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "StorageStatuses" ADD FOREIGN KEY ("HealthCheckID") REFERENCES "HealthChecks" ("HealthCheckID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "StorageStatuses" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "StorageStatuses" ADD FOREIGN KEY ("ServerID") REFERENCES "Servers" ("ServerID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "StreamingRelayServers" ADD FOREIGN KEY ("StorageServerID") REFERENCES "StorageServers" ("StorageServerID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SystemPermissions" ADD FOREIGN KEY ("RoleID") REFERENCES "Roles" ("RoleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SystemPermissions" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SystemPermissions" ADD FOREIGN KEY ("PermissionID") REFERENCES "Permissions" ("PermissionID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SystemSpecs" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "SystemSpecs" ADD FOREIGN KEY ("HostID") REFERENCES "Hosts" ("HostID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "TileAssignments" ADD FOREIGN KEY ("ViewLayoutID") REFERENCES "ViewLayouts" ("ViewLayoutID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "TileAssignments" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "TileAssignments" ADD FOREIGN KEY ("MapID") REFERENCES "Maps" ("MapID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "TileAssignments" ADD FOREIGN KEY ("SharedFileID") REFERENCES "SharedFiles" ("SharedFileID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "TimeCoverages" ADD FOREIGN KEY ("WeekCoverageID") REFERENCES "WeekCoverages" ("WeekCoverageID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "TimeCoverages" ADD FOREIGN KEY ("ScheduleID") REFERENCES "Schedules" ("ScheduleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Tours" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "TrackingCameraConnections" ADD FOREIGN KEY ("TrackingCameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "TrackingCameraConnections" ADD FOREIGN KEY ("FixedCameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "TrackingCoordinatesSettings" ADD FOREIGN KEY ("CameraID") REFERENCES "Cameras" ("CameraID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "UserIcons" ADD FOREIGN KEY ("SharedFileID") REFERENCES "SharedFiles" ("SharedFileID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "UserRoles" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "UserRoles" ADD FOREIGN KEY ("RoleID") REFERENCES "Roles" ("RoleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "UserSettings" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "Users" ADD FOREIGN KEY ("LanguageID") REFERENCES "Languages" ("LanguageID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Users" ADD FOREIGN KEY ("PasswordRuleID") REFERENCES "PasswordRules" ("PasswordRuleID") ON UPDATE NO ACTION ON DELETE SET NULL;
ALTER TABLE "Users" ADD FOREIGN KEY ("SmartPoliceID") REFERENCES "SmartPolices" ("SmartPoliceID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "Users" ADD FOREIGN KEY ("CustomGroupID") REFERENCES "CustomGroups" ("CustomGroupID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "ViewLayoutPermissions" ADD FOREIGN KEY ("ViewLayoutID") REFERENCES "ViewLayouts" ("ViewLayoutID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ViewLayoutPermissions" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ViewLayoutPermissions" ADD FOREIGN KEY ("RoleID") REFERENCES "Roles" ("RoleID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ViewLayoutPermissions" ADD FOREIGN KEY ("PermissionID") REFERENCES "Permissions" ("PermissionID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ViewLayouts" ADD FOREIGN KEY ("LayoutID") REFERENCES "Layouts" ("LayoutID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ViewLayouts" ADD FOREIGN KEY ("BookmarkID") REFERENCES "Bookmarks" ("BookmarkID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ViewLayouts" ADD FOREIGN KEY ("CustomGroupID") REFERENCES "CustomGroups" ("CustomGroupID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ViewLayouts" ADD FOREIGN KEY ("UserID") REFERENCES "Users" ("UserID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ViewLayouts" ADD FOREIGN KEY ("DeviceID") REFERENCES "Devices" ("DeviceID") ON UPDATE NO ACTION ON DELETE CASCADE;
ALTER TABLE "ViewLayouts" ADD FOREIGN KEY ("ServicesCodeID") REFERENCES "ServiceCodes" ("ServiceCodeID") ON UPDATE NO ACTION ON DELETE NO ACTION;
ALTER TABLE "WeekCoverages" ADD FOREIGN KEY ("ScheduleID") REFERENCES "Schedules" ("ScheduleID") ON UPDATE NO ACTION ON DELETE CASCADE;
COMMIT;

/* Static rows the servers and clients read: the default administrator (password: the MD5 of the
   empty password, which Config Manager asks to change), the device, event and host types of the
   code's enums (DeviceTypeEnum, EventGroupEnum, EventTypeEnum, ClientApplicationType) and the
   database version. Names of types come from the resource tables: those of the event and action
   types are given below the action types, the others are left empty. */
INSERT INTO "Roles" ("RoleID", "RoleName", "Description", "Administrator", "DateTimeAdded", "ActiveDirectoryRole", "IsDeleted") VALUES (1, 'Administrators', 'Administrators', 1, CURRENT_TIMESTAMP, 0, 0);
INSERT INTO "Users" ("UserID", "UserName", "Password", "ActiveDirectoryLogin", "DateTimeAdded", "IsDeleted", "UserKind") VALUES (1, 'admin', 'd41d8cd98f00b204e9800998ecf8427e', 0, CURRENT_TIMESTAMP, 0, 0);
INSERT INTO "UserRoles" ("UserRoleID", "UserID", "RoleID") VALUES (1, 1, 1);
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (1, 0, 1, 0); /* Camera */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (2, 0, 2, 0); /* CameraWithPTZ */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (3, 0, 3, 0); /* Encoder */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (4, 0, 4, 0); /* DVR */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (5, 0, 5, 0); /* Sensor */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (6, 0, 6, 0); /* Relay */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (7, 0, 7, 0); /* DomeCamera */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (8, 0, 8, 0); /* DomeCameraWithPTZ */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (9, 0, 9, 0); /* AudioIn */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (10, 0, 10, 0); /* AudioOut */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (11, 0, 11, 0); /* AVR */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (12, 0, 12, 0); /* TrackingGroup */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (13, 0, 13, 0); /* DigitalBoard */
INSERT INTO "DeviceTypes" ("DeviceTypeID", "DescriptionResID", "SortOrder", "IsDeleted") VALUES (14, 0, 14, 0); /* MovableDevice */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (1, 0, 0); /* Camera */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (2, 0, 0); /* NetworkDevice */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (3, 0, 0); /* Recording */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (4, 0, 0); /* Relay */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (5, 0, 0); /* Sensor */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (6, 0, 0); /* System */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (7, 0, 0); /* User */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (8, 0, 0); /* Watchdog */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (9, 0, 0); /* Schedule */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (10, 0, 0); /* Metadata */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (11, 0, 0); /* Security */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (12, 0, 0); /* VideoAnalysis */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (13, 0, 0); /* Setup */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (14, 0, 0); /* RecognitionServer */
INSERT INTO "EventGroups" ("EventGroupID", "EventGroupNameResID", "IsDeleted") VALUES (15, 0, 0); /* InteropServer */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (101, 1, 101, 1, 1, 0, 1, 0); /* MotionDetected */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (102, 1, 102, 1, 1, 0, 1, 0); /* PTZTourStarted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (103, 1, 103, 1, 1, 0, 1, 0); /* PTZTourStopped */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (104, 1, 104, 1, 1, 0, 1, 0); /* PTZPresetMoved */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (105, 1, 105, 1, 1, 0, 1, 0); /* PTZLightOn */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (106, 1, 106, 1, 1, 0, 1, 0); /* PTZLightOff */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (107, 1, 107, 1, 1, 0, 1, 0); /* PTZWiperOn */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (108, 1, 108, 1, 1, 0, 1, 0); /* PTZWiperOff */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (109, 1, 109, 1, 1, 0, 1, 0); /* PTZLockAcquired */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (110, 1, 110, 1, 1, 0, 1, 0); /* PTZLockReleased */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (111, 1, 111, 1, 1, 0, 1, 0); /* PTZActionRecord */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (120, 12, 120, 1, 1, 0, 1, 0); /* VAObjectPresense */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (121, 12, 121, 1, 1, 0, 1, 0); /* VAObjectEntered */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (122, 12, 122, 1, 1, 0, 1, 0); /* VAObjectExited */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (123, 12, 123, 1, 1, 0, 1, 0); /* VAObjectAppear */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (124, 12, 124, 1, 1, 0, 1, 0); /* VAObjectDisappear */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (125, 12, 125, 1, 1, 0, 1, 0); /* VAObjectStopped */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (126, 12, 126, 1, 1, 0, 1, 0); /* VADwell */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (127, 12, 127, 1, 1, 0, 1, 0); /* VADirectionViolation */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (128, 12, 128, 1, 1, 0, 1, 0); /* VASpeedViolation */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (129, 12, 129, 1, 1, 0, 1, 0); /* VATailgating */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (130, 12, 130, 1, 1, 0, 1, 0); /* VACameraTamper */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (131, 12, 131, 1, 1, 0, 1, 0); /* VASmoke */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (132, 12, 132, 1, 1, 0, 1, 0); /* VAFire */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (133, 12, 133, 1, 1, 0, 1, 0); /* VACrashing */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (134, 12, 134, 1, 1, 0, 1, 0); /* VAFalling */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (135, 12, 135, 1, 1, 0, 1, 0); /* VAFighting */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (136, 12, 136, 1, 1, 0, 1, 0); /* VACrowding */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (137, 12, 137, 1, 1, 0, 1, 0); /* VAAbandoned */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (138, 12, 138, 1, 1, 0, 1, 0); /* VARemoved */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (139, 12, 139, 1, 1, 0, 1, 0); /* VAColor */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (140, 1, 140, 1, 1, 0, 1, 0); /* TrafficJaywalk */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (141, 1, 141, 1, 1, 0, 1, 0); /* TrafficFlowCongest */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (142, 1, 142, 1, 1, 0, 1, 0); /* TrafficDelays */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (143, 1, 143, 1, 1, 0, 1, 0); /* TrafficSlow */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (144, 1, 144, 1, 1, 0, 1, 0); /* TrafficFlowSmooth */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (145, 1, 145, 1, 1, 0, 1, 0); /* TrafficNoneInformation */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (146, 1, 146, 1, 1, 0, 1, 0); /* LPRDetection */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (147, 1, 147, 1, 1, 0, 1, 0); /* GetawayCar */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (148, 1, 148, 1, 1, 0, 1, 0); /* RemoteIPSControl */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (149, 1, 149, 1, 1, 0, 1, 0); /* WaterLevel */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (171, 12, 171, 1, 1, 0, 1, 0); /* VALineCounterDirectionIN */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (172, 12, 172, 1, 1, 0, 1, 0); /* VALineCounterDirectionOUT */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (201, 2, 201, 1, 1, 0, 1, 0); /* DeviceConnectionOK */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (202, 2, 202, 1, 1, 0, 1, 0); /* DeviceConnectionLoss */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (203, 2, 203, 1, 1, 0, 1, 0); /* DeviceConnectionWarning */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (204, 2, 204, 1, 1, 0, 1, 0); /* DeviceSignalLoss */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (205, 2, 205, 1, 1, 0, 1, 0); /* DeviceSignalOK */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (206, 2, 206, 1, 1, 0, 1, 0); /* DeviceSignalWarning */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (301, 3, 301, 1, 1, 0, 1, 0); /* StorageWriteFail */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (302, 3, 302, 1, 1, 0, 1, 0); /* RecordingDriveUnplugged */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (303, 3, 303, 1, 1, 0, 1, 0); /* RecordingDriveRecovered */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (304, 3, 304, 1, 1, 0, 1, 0); /* ScheduleRecordingStarted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (305, 3, 305, 1, 1, 0, 1, 0); /* ScheduleRecordingStopped */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (306, 3, 306, 1, 1, 0, 1, 0); /* InstantRecordingStarted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (307, 3, 307, 1, 1, 0, 1, 0); /* InstantRecordingStopped */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (308, 3, 308, 1, 1, 0, 1, 0); /* RecordingFolderRemoved */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (309, 3, 309, 1, 1, 0, 1, 0); /* RecordingFolderCreated */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (310, 3, 310, 1, 1, 0, 1, 0); /* RecordingFileDeleted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (311, 3, 311, 1, 1, 0, 1, 0); /* RecordingFileAdded */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (312, 3, 312, 1, 1, 0, 1, 0); /* RecordingSpaceIsLow */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (313, 3, 313, 1, 1, 0, 1, 0); /* RecordingSignalLoss */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (314, 3, 314, 1, 1, 0, 1, 0); /* RecordingSignalOK */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (401, 4, 401, 1, 1, 0, 1, 0); /* RelayOn */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (402, 4, 402, 1, 1, 0, 1, 0); /* RelayOff */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (501, 5, 501, 1, 1, 0, 1, 0); /* SensorAck */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (601, 6, 601, 1, 1, 0, 1, 0); /* Undefined */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (602, 6, 602, 1, 1, 0, 1, 0); /* BackupStarted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (603, 6, 603, 1, 1, 0, 1, 0); /* BackupStopped */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (604, 6, 604, 1, 1, 0, 1, 0); /* BackupFailed */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (605, 6, 605, 1, 1, 0, 1, 0); /* RemoteBackupStarted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (606, 6, 606, 1, 1, 0, 1, 0); /* RemoteBackupStopped */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (607, 6, 607, 1, 1, 0, 1, 0); /* RemoteBackupFailed */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (608, 6, 608, 1, 1, 0, 1, 0); /* RemoteBackupCanceled */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (609, 6, 609, 1, 1, 0, 1, 0); /* DatabaseConnectionLost */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (610, 6, 610, 1, 1, 0, 1, 0); /* DatabaseConnectionRecovered */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (611, 6, 611, 1, 1, 0, 1, 0); /* DatabaseSpaceFull */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (612, 6, 612, 1, 1, 0, 1, 0); /* ServerConnected */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (613, 6, 613, 1, 1, 0, 1, 0); /* ServerDisconnected */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (614, 6, 614, 1, 1, 0, 1, 0); /* ConfigurationChanged */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (615, 6, 615, 1, 1, 0, 1, 0); /* AlarmTriggered */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (616, 6, 616, 1, 1, 0, 1, 0); /* ErrorWritingApplicationLog */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (617, 6, 617, 1, 1, 0, 1, 0); /* SearchModuleRecord */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (701, 7, 701, 1, 1, 0, 1, 0); /* DataExported */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (702, 7, 702, 1, 1, 0, 1, 0); /* DataPrinted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (703, 7, 703, 1, 1, 0, 1, 0); /* DataSentToMail */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (704, 7, 704, 1, 1, 0, 1, 0); /* UserLoggedIn */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (705, 7, 705, 1, 1, 0, 1, 0); /* UserLoggedOff */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (706, 7, 706, 1, 1, 0, 1, 0); /* UserAccessDenied */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (707, 7, 707, 1, 1, 0, 1, 0); /* DeviceLoginFailed */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (708, 7, 708, 1, 1, 0, 1, 0); /* DeviceLoginSucceed */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (709, 7, 709, 1, 1, 0, 1, 0); /* DeviceLoggedOff */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (710, 7, 710, 1, 1, 0, 1, 0); /* DeviceSetupStarted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (711, 7, 711, 1, 1, 0, 1, 0); /* DeviceSetupEnded */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (712, 7, 712, 1, 1, 0, 1, 0); /* DeviceSearchStarted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (713, 7, 713, 1, 1, 0, 1, 0); /* DeviceSearchEnded */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (714, 7, 714, 1, 1, 0, 1, 0); /* DeviceBackupExecuted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (715, 7, 715, 1, 1, 0, 1, 0); /* DeviceLiveStarted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (716, 7, 716, 1, 1, 0, 1, 0); /* DeviceLiveEnded */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (717, 7, 717, 1, 1, 0, 1, 0); /* MasterPasswordCreated */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (801, 8, 801, 1, 1, 0, 1, 0); /* HighCPU */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (802, 8, 802, 1, 1, 0, 1, 0); /* CPUOK */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (803, 8, 803, 1, 1, 0, 1, 0); /* HighNetworkUtilization */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (804, 8, 804, 1, 1, 0, 1, 0); /* NetworkOK */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (901, 9, 901, 1, 1, 0, 1, 0); /* ScheduleRise */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (902, 9, 902, 1, 1, 0, 1, 0); /* ScheduleFall */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1001, 10, 1001, 1, 1, 0, 1, 0); /* MetadataReceived */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1101, 11, 1101, 1, 1, 0, 1, 0); /* USBInserted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1102, 11, 1102, 1, 1, 0, 1, 0); /* USBRemoved */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1103, 11, 1103, 1, 1, 0, 1, 0); /* TCPConnected */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1104, 11, 1104, 1, 1, 0, 1, 0); /* TCPDisconnected */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1301, 13, 1301, 1, 1, 0, 1, 0); /* UserAdded */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1302, 13, 1302, 1, 1, 0, 1, 0); /* UserDeleted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1303, 13, 1303, 1, 1, 0, 1, 0); /* UserChanged */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1304, 13, 1304, 1, 1, 0, 1, 0); /* DeviceAdded */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1305, 13, 1305, 1, 1, 0, 1, 0); /* DeviceDeleted */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1401, 14, 1401, 1, 1, 0, 1, 0); /* LPRServerDetected */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1402, 14, 1402, 1, 1, 0, 1, 0); /* FaceRecognitionDetected */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1501, 15, 1501, 1, 1, 0, 1, 0); /* RequestMobileAlarm */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1502, 15, 1502, 1, 1, 0, 1, 0); /* CompletedMobileAlarm */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1503, 15, 1503, 1, 1, 0, 1, 0); /* MobileEmergencyNotification */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1504, 15, 1504, 1, 1, 0, 1, 0); /* MobileRequestSearchVideo */
INSERT INTO "EventTypes" ("EventTypeID", "EventGroupID", "EventTypeNameResID", "LogByDefault", "AllowCustomLogSetting", "IsDeleted", "InSystemLog", "InAlarmLog") VALUES (1706, 15, 1706, 1, 1, 0, 1, 0); /* OBSTACLE_DETECTION */
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (1, 'ConfigManager');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (2, 'RemoteClient');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (3, 'BackupClient');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (4, 'ExportMonitor');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (5, 'AdminTool');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (6, 'Watchdog');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (7, 'MetadataAgent');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (8, 'DirectShowFilter');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (9, 'Web');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (10, 'DataSynchronizer');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (11, 'GISMap');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (12, 'GISMapClient');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (13, 'EventGenerator');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (14, 'RecognitionAdminTool');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (15, 'HostSecurityService');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (16, 'SystemEventMonitor');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (17, 'VES');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (18, 'EventDashboard');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (19, 'BackupViewer');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (20, 'SimpleViewer');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (100, 'Mobile');
INSERT INTO "HostTypes" ("HostTypeID", "Name") VALUES (1000, 'ExternalClient');
INSERT INTO "SystemSettings" ("SystemSettingID", "Attribute", "Value") VALUES (1, 'DBVersion', '2015.08.27');
/* Action groups (ActionGroupEnum) and the action types a storage server runs (ActionTypeEnum of
   the camera, recording and relay groups; ActionHandlerType 1 = SS). */
INSERT INTO "ActionGroups" ("ActionGroupID", "ActionGroupNameResID", "IsDeleted") VALUES (1, 0, 0); /* Camera */
INSERT INTO "ActionGroups" ("ActionGroupID", "ActionGroupNameResID", "IsDeleted") VALUES (2, 0, 0); /* Recording */
INSERT INTO "ActionGroups" ("ActionGroupID", "ActionGroupNameResID", "IsDeleted") VALUES (3, 0, 0); /* Relay */
INSERT INTO "ActionGroups" ("ActionGroupID", "ActionGroupNameResID", "IsDeleted") VALUES (4, 0, 0); /* System */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (101, 10101, 1, 1, 1, 1, 1, 1, 1, 0); /* PTZGotoPreset */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (102, 10102, 1, 1, 1, 1, 1, 1, 1, 0); /* PTZStartTour */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (103, 10103, 1, 1, 1, 1, 1, 1, 1, 0); /* PTZStopTour */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (104, 10104, 1, 1, 1, 1, 0, 0, 0); /* PTZLightOn */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (105, 10105, 1, 1, 1, 1, 0, 0, 0); /* PTZLightOff */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (106, 10106, 1, 1, 1, 1, 0, 0, 0); /* PTZWiperOn */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (107, 10107, 1, 1, 1, 1, 0, 0, 0); /* PTZWiperOff */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (108, 10108, 1, 1, 1, 1, 1, 1, 1, 0); /* PTZAuxOn */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (109, 10109, 1, 1, 1, 1, 1, 1, 1, 0); /* PTZAuxOff */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (201, 10201, 2, 1, 1, 1, 0, 0, 0); /* StartRecording */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (202, 10202, 2, 1, 1, 1, 0, 0, 0); /* StopRecording */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (203, 10203, 2, 1, 1, 1, 0, 0, 0); /* StartInstantRecording */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (204, 10204, 2, 1, 1, 1, 0, 0, 0); /* StopInstantRecording */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (301, 10301, 3, 1, 1, 1, 0, 0, 0); /* RelayOn */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (302, 10302, 3, 1, 1, 1, 0, 0, 0); /* RelayOff */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (411, 10411, 5, 10, 1, 1, 0, 0, 0); /* AssignAlarm, handled by the Interop Server */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (403, 10403, 2, 2, 1, 1, 1, 1, 0); /* SendMessage, shown by the Remote Client (ActionHandlerType 2 = Client) */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (408, 10408, 4, 1, 9, 1, 1, 1, 1, 0); /* PlaySoundtoDevice, played by the storage server of the device */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (409, 10409, 4, 1, 9, 1, 1, 1, 1, 0); /* PlaySoundtoServer, played by the storage server it names */
INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted") VALUES (410, 10410, 4, 2, 9, 1, 1, 1, 1, 0); /* PlaySoundtoUser, played by the Remote Client of the user or role */
/* The permissions (PermissionsEnum) that the permission pages list and the servers and clients
   check, with their PermissionStyle (0 AllowDeny, 1 AccessLevel), PermissionTypeEnum (0 System,
   1 Site, 2 Device, 3 Macro, 4 ViewLayout, 5 NetworkDevice), default level and list/edit flags: the
   system and device ones denied by default but the access to a site or a device (allowed, as
   without their rows), the access levels at 1. */
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (1, 'System_Search', 20001, 21001, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (2, 'System_ViewAlarms', 20002, 21002, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (3, 'System_EditAlarms', 20003, 21003, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (4, 'System_ViewMaps', 20004, 21004, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (5, 'System_ConfigManager', 20005, 21005, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (6, 'System_AdminTool', 20006, 21006, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (7, 'System_ModifyLayouts', 20007, 21007, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (8, 'Site_AccessSite', 20008, 21008, 0, 1, 1, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (9, 'Site_PTZLockAccessLevel', 20009, 21009, 1, 1, 1, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (10, 'Site_InstantRecordingAccessLvl', 20010, 21010, 1, 1, 1, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (11, 'Device_AccessDevice', 20011, 21011, 0, 2, 1, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (12, 'Device_PTZControl', 20012, 21012, 0, 2, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (13, 'Device_PTZExclusiveLock', 20013, 21013, 0, 2, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (14, 'Device_InstantRecording', 20014, 21014, 0, 2, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (15, 'Device_ExportVideo', 20015, 21015, 0, 2, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (16, 'Device_PrintImages', 20016, 21016, 0, 2, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (17, 'Macro_AccessMacro', 20017, 21017, 0, 3, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (18, 'System_Recognition', 20018, 21018, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (19, 'ViewLayout_ViewLayout', 20019, 21019, 0, 4, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (20, 'System_ModifyPresets', 20020, 21020, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (21, 'NetworkDevice_EndPointLogin', 20021, 21021, 0, 5, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (22, 'Device_ExportImage', 20022, 21022, 0, 2, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (23, 'System_ChangeExportExpiration', 20023, 21023, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (24, 'System_RestartNetworkDevice', 20024, 21024, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (25, 'System_ReconnectNetworkDevice', 20025, 21025, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (26, 'System_DefaultAccessSite', 20026, 21026, 0, 0, 1, 0, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (27, 'System_DefaultAccessDevice', 20027, 21027, 0, 0, 1, 0, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (28, 'System_ExportViewImage', 20028, 21028, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (29, 'PlatesAccess', 20029, 21029, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (30, 'ImageMapCalibration', 20030, 21030, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (31, 'SystemAllowArchiveRecordings', 20031, 21031, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (32, 'SystemChangeDefaultDevicePerms', 20032, 21032, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (33, 'SystemChangeDefaultSystemPerms', 20033, 21033, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (34, 'SystemMailboxChangeSettings', 20034, 21034, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (35, 'DeviceChangePrivacySettings', 20035, 21035, 0, 2, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (36, 'DeviceChangeMaskSettings', 20036, 21036, 0, 2, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (101, 'General_UseOpenAPI', 20101, 21101, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (102, 'Video_RealtimePlayback', 20102, 21102, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (103, 'ReadLiveVideo', 20103, 21103, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (104, 'UploadToAirSync', 20104, 21104, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (105, 'RunPropertyManager', 20105, 21105, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (106, 'RunForensicMode', 20106, 21106, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (107, 'RunForensicSearchManager', 20107, 21107, 0, 0, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (108, 'RecordingIndication', 20108, 21108, 0, 2, 0, 1, 1);
INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault") VALUES (109, 'SpotMonitorAlarm', 20109, 21109, 0, 2, 0, 1, 1);
/* The names of the event and action types above, in the one language (en-US) that
   Utilities.GetLocalizedResourceText looks them up in: an event type's name resource is its ID,
   an action type's 10000 + its ID, a permission's 20000 + its ID (its description 21000 + its ID). */
INSERT INTO "Languages" ("LanguageID", "CultureName") VALUES (1, 'en-US');
UPDATE "Users" SET "LanguageID" = 1 WHERE "UserID" = 1; /* admin's language, as a user added by the Config Manager gets the one in use */
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (101, 'MotionDetected');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (102, 'PTZTourStarted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (103, 'PTZTourStopped');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (104, 'PTZPresetMoved');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (105, 'PTZLightOn');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (106, 'PTZLightOff');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (107, 'PTZWiperOn');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (108, 'PTZWiperOff');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (109, 'PTZLockAcquired');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (110, 'PTZLockReleased');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (111, 'PTZActionRecord');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (120, 'VAObjectPresense');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (121, 'VAObjectEntered');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (122, 'VAObjectExited');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (123, 'VAObjectAppear');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (124, 'VAObjectDisappear');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (125, 'VAObjectStopped');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (126, 'VADwell');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (127, 'VADirectionViolation');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (128, 'VASpeedViolation');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (129, 'VATailgating');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (130, 'VACameraTamper');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (131, 'VASmoke');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (132, 'VAFire');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (133, 'VACrashing');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (134, 'VAFalling');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (135, 'VAFighting');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (136, 'VACrowding');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (137, 'VAAbandoned');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (138, 'VARemoved');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (139, 'VAColor');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (140, 'TrafficJaywalk');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (141, 'TrafficFlowCongest');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (142, 'TrafficDelays');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (143, 'TrafficSlow');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (144, 'TrafficFlowSmooth');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (145, 'TrafficNoneInformation');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (146, 'LPRDetection');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (147, 'GetawayCar');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (148, 'RemoteIPSControl');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (149, 'WaterLevel');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (171, 'VALineCounterDirectionIN');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (172, 'VALineCounterDirectionOUT');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (201, 'DeviceConnectionOK');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (202, 'DeviceConnectionLoss');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (203, 'DeviceConnectionWarning');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (204, 'DeviceSignalLoss');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (205, 'DeviceSignalOK');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (206, 'DeviceSignalWarning');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (301, 'StorageWriteFail');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (302, 'RecordingDriveUnplugged');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (303, 'RecordingDriveRecovered');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (304, 'ScheduleRecordingStarted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (305, 'ScheduleRecordingStopped');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (306, 'InstantRecordingStarted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (307, 'InstantRecordingStopped');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (308, 'RecordingFolderRemoved');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (309, 'RecordingFolderCreated');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (310, 'RecordingFileDeleted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (311, 'RecordingFileAdded');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (312, 'RecordingSpaceIsLow');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (313, 'RecordingSignalLoss');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (314, 'RecordingSignalOK');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (401, 'RelayOn');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (402, 'RelayOff');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (501, 'SensorAck');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (601, 'Undefined');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (602, 'BackupStarted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (603, 'BackupStopped');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (604, 'BackupFailed');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (605, 'RemoteBackupStarted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (606, 'RemoteBackupStopped');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (607, 'RemoteBackupFailed');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (608, 'RemoteBackupCanceled');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (609, 'DatabaseConnectionLost');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (610, 'DatabaseConnectionRecovered');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (611, 'DatabaseSpaceFull');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (612, 'ServerConnected');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (613, 'ServerDisconnected');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (614, 'ConfigurationChanged');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (615, 'AlarmTriggered');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (616, 'ErrorWritingApplicationLog');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (617, 'SearchModuleRecord');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (701, 'DataExported');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (702, 'DataPrinted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (703, 'DataSentToMail');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (704, 'UserLoggedIn');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (705, 'UserLoggedOff');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (706, 'UserAccessDenied');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (707, 'DeviceLoginFailed');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (708, 'DeviceLoginSucceed');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (709, 'DeviceLoggedOff');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (710, 'DeviceSetupStarted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (711, 'DeviceSetupEnded');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (712, 'DeviceSearchStarted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (713, 'DeviceSearchEnded');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (714, 'DeviceBackupExecuted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (715, 'DeviceLiveStarted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (716, 'DeviceLiveEnded');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (717, 'MasterPasswordCreated');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (801, 'HighCPU');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (802, 'CPUOK');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (803, 'HighNetworkUtilization');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (804, 'NetworkOK');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (901, 'ScheduleRise');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (902, 'ScheduleFall');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1001, 'MetadataReceived');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1101, 'USBInserted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1102, 'USBRemoved');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1103, 'TCPConnected');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1104, 'TCPDisconnected');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1301, 'UserAdded');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1302, 'UserDeleted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1303, 'UserChanged');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1304, 'DeviceAdded');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1305, 'DeviceDeleted');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1401, 'LPRServerDetected');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1402, 'FaceRecognitionDetected');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1501, 'RequestMobileAlarm');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1502, 'CompletedMobileAlarm');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1503, 'MobileEmergencyNotification');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1504, 'MobileRequestSearchVideo');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (1706, 'OBSTACLE_DETECTION');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10101, 'PTZGotoPreset');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10102, 'PTZStartTour');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10103, 'PTZStopTour');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10104, 'PTZLightOn');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10105, 'PTZLightOff');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10106, 'PTZWiperOn');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10107, 'PTZWiperOff');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10108, 'PTZAuxOn');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10109, 'PTZAuxOff');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10201, 'StartRecording');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10202, 'StopRecording');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10203, 'StartInstantRecording');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10204, 'StopInstantRecording');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10301, 'RelayOn');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10302, 'RelayOff');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10411, 'AssignAlarm');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10403, 'SendMessage');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10408, 'PlaySoundtoDevice');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10409, 'PlaySoundtoServer');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10410, 'PlaySoundtoUser');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20001, 'Search');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21001, 'Search recorded video');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20002, 'View Alarms');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21002, 'View the alarms');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20003, 'Edit Alarms');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21003, 'Acknowledge and edit the alarms');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20004, 'View Maps');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21004, 'View the maps');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20005, 'Config Manager');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21005, 'Run the Config Manager');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20006, 'Admin Tool');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21006, 'Run the administration tool');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20007, 'Modify Layouts');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21007, 'Change the view layouts');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20008, 'Access Site');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21008, 'See the site and its devices');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20009, 'PTZ Lock Access Level');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21009, 'Level of PTZ control and lock on the site (1-10)');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20010, 'Instant Recording Access Level');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21010, 'Level of instant recording on the site (1-10)');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20011, 'Access Device');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21011, 'See the device and its video');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20012, 'PTZ Control');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21012, 'Move the PTZ camera');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20013, 'PTZ Exclusive Lock');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21013, 'Lock the PTZ camera for oneself');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20014, 'Instant Recording');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21014, 'Start an instant recording');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20015, 'Export Video');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21015, 'Export recorded video');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20016, 'Print Images');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21016, 'Print images of the video');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20017, 'Access Macro');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21017, 'Run the macro');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20018, 'Recognition');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21018, 'Use the recognition module');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20019, 'View Layout');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21019, 'Open the view layout');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20020, 'Modify Presets');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21020, 'Change the PTZ presets');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20021, 'End Point Login');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21021, 'Log in to the network device');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20022, 'Export Image');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21022, 'Export images of the video');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20023, 'Change Export Expiration Date');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21023, 'Change the expiration date of exported video');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20024, 'Restart Network Device');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21024, 'Restart a network device');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20025, 'Reconnect Network Device');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21025, 'Reconnect a network device');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20026, 'Default Access Site');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21026, 'Access the sites without a site permission of their own');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20027, 'Default Access Device');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21027, 'Access the devices without a device permission of their own');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20028, 'Export View Image');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21028, 'Export the image of the screen');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20029, 'Plates Access');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21029, 'See the recognized plates');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20030, 'Image Map Calibration');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21030, 'Calibrate the image maps');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20031, 'Archive Recordings');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21031, 'Archive recorded video');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20032, 'Change Default Device Permissions');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21032, 'Change the default device permissions');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20033, 'Change Default System Permissions');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21033, 'Change the default system permissions');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20034, 'Change Mailbox Settings');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21034, 'Change the mailbox settings');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20035, 'Change Privacy Settings');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21035, 'Change the privacy settings of the camera');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20036, 'Change Mask Settings');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21036, 'Change the mask settings of the camera');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20101, 'Use Open API');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21101, 'Receive events through the Open API');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20102, 'Realtime Playback');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21102, 'Play back video on a mobile client');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20103, 'Read Live Video');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21103, 'Watch live video on a mobile client');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20104, 'Upload To AirSync');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21104, 'Upload to AirSync');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20105, 'Run Property Manager');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21105, 'Run the Property Manager');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20106, 'Run Forensic Mode');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21106, 'Run the forensic mode');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20107, 'Run Forensic Search Manager');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21107, 'Run the Forensic Search Manager');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20108, 'Recording Indication');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21108, 'Show that the camera records');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (20109, 'Spot Monitor Alarm');
INSERT INTO "Resources" ("ResourceID", "Description") VALUES (21109, 'Show the alarms of the camera on the spot monitor');
INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") SELECT "ResourceID", "ResourceID", 1, "Description" FROM "Resources";
/* The Media Control Server of this machine (ServerType 1, the gateway on port 8738): without its
   record the server does not start. */
INSERT INTO "Servers" ("ServerID", "ServerType", "Priority", "HostName", "IP", "Port", "IsGatewayBRANELOR", "DateTimeAdded", "Enabled", "IsDeleted")
  VALUES (1, 1, 1, 'localhost', '127.0.0.1', 8738, 1, CURRENT_TIMESTAMP, 1, 0);
/* The Interop Server of this machine (ServerType 4, port 8746): the Media Control Server registers
   with it. */
INSERT INTO "Servers" ("ServerID", "ServerType", "Priority", "HostName", "IP", "Port", "IsGatewayBRANELOR", "DateTimeAdded", "Enabled", "IsDeleted")
  VALUES (3, 4, 1, 'localhost', '127.0.0.1', 8746, 0, CURRENT_TIMESTAMP, 1, 0);
-- The standard square layouts (LayoutEnum Layout1x1 ... Layout8x8) the display controls and the view editor list.
INSERT INTO "Layouts" ("LayoutID", "Description", "BaseSize", "IsUserDefined") VALUES (1, '1x1', 1, 0);
INSERT INTO "Layouts" ("LayoutID", "Description", "BaseSize", "IsUserDefined") VALUES (2, '2x2', 2, 0);
INSERT INTO "Layouts" ("LayoutID", "Description", "BaseSize", "IsUserDefined") VALUES (3, '3x3', 3, 0);
INSERT INTO "Layouts" ("LayoutID", "Description", "BaseSize", "IsUserDefined") VALUES (4, '4x4', 4, 0);
INSERT INTO "Layouts" ("LayoutID", "Description", "BaseSize", "IsUserDefined") VALUES (5, '5x5', 5, 0);
INSERT INTO "Layouts" ("LayoutID", "Description", "BaseSize", "IsUserDefined") VALUES (6, '6x6', 6, 0);
INSERT INTO "Layouts" ("LayoutID", "Description", "BaseSize", "IsUserDefined") VALUES (7, '7x7', 7, 0);
INSERT INTO "Layouts" ("LayoutID", "Description", "BaseSize", "IsUserDefined") VALUES (8, '8x8', 8, 0);
/* The default recording schedule (IsDefault), always on: a camera added through the Config Manager
   records by the default schedules (DataModel.AddDefaultRecordingSchedules) */
INSERT INTO "Schedules" ("ScheduleID", "ScheduleName", "ScheduleType", "IsAdvanced", "UseRecurrence", "RecurrencePattern", "DateCoveragePeriod",
  "TimeCoveragePeriod", "MonthNumber", "UseSunriseToSunset", "CalendarType", "DateTimeAdded", "IsDefault", "IsUserDefined", "IsDeleted")
  VALUES (1, 'Always', 0, 0, 0, 0, 0, 0, 0, 0, 0, CURRENT_TIMESTAMP, 1, 0, 0);
COMMIT;
