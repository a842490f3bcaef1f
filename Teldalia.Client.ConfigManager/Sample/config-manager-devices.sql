/* Input for the Config Manager's device jobs (CM2, CM6, CM7), loaded after
   Teldalia.Servers.StorageServer/Sample/storage-server.sql: a manufacturer whose network encoder
   model (one camera channel) the device connection page offers, the camera channel model of the
   same maker, and a custom group with a child group, and a site, to move devices into. Each row
   is matched on its key, so the file loads again without harm:
     isql-fb -user SYSDBA -password masterkey localhost:/var/lib/firebird/3.0/data/teldalia.fdb -i config-manager-devices.sql */

UPDATE OR INSERT INTO "Manufacturers" ("ManufacturerID", "Name") VALUES (110, 'Sample Maker') MATCHING ("ManufacturerID");
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ManufacturerID", "ModelName", "IsDeleted") VALUES (110, 3, 110, 'SM Encoder', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "DeviceModels" ("DeviceModelID", "DeviceTypeID", "ManufacturerID", "ModelName", "IsDeleted") VALUES (111, 1, 110, 'SM Camera', 0) MATCHING ("DeviceModelID");
UPDATE OR INSERT INTO "NetworkDeviceModels" ("NetworkDeviceModelID", "DeviceModelID", "DSIDeviceTypeID", "DSIDeviceModelID", "DefaultPort",
  "MaxCameraCount", "MaxAudioInCount", "MaxAudioOutCount", "MaxSensorCount", "MaxRelayCount", "SupportsAbsolutePosition", "SupportsMotionDetection",
  "SupportsControlFrameRate", "SupportsControlResolution", "MaxPresetCount", "SupportsMenu", "SupportsPTZ", "MaxAuxiliaryCount", "SupportsLight",
  "SupportsWiper", "MaxPresetTourCount", "MaxPatternTourCount", "MaxSwingCount", "MaxOtherTourCount", "MaxStreamCount", "SupportDualLiveStream",
  "SingleLiveStreamNo", "DivisionLiveStreamNo", "SupportVideoAnalysis", "SupportPTZSpeed", "IsVariableUnitCount", "SupportSearchPort")
  VALUES (110, 110, 1, 1, 80, 1, 0, 0, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 1, 0, 1, 1, 0, 0, 0, 0) MATCHING ("NetworkDeviceModelID");
/* CustomGroupType 0 = CustomGroup */
UPDATE OR INSERT INTO "CustomGroups" ("CustomGroupID", "ParentCustomGroupID", "Name", "GroupType", "IsDeleted") VALUES (110, NULL, 'Entrance', 0, 0) MATCHING ("CustomGroupID");
UPDATE OR INSERT INTO "CustomGroups" ("CustomGroupID", "ParentCustomGroupID", "Name", "GroupType", "IsDeleted") VALUES (111, 110, 'Parking deck', 0, 0) MATCHING ("CustomGroupID");
UPDATE OR INSERT INTO "Sites" ("SiteID", "Name", "Latitude", "Longitude", "DateTimeAdded", "IsDeleted") VALUES (110, 'Car park', 0, 0, CURRENT_TIMESTAMP, 0) MATCHING ("SiteID");
COMMIT;
