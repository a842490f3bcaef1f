/* Input for a local run of the System Event Monitor, beside 016's storage-server.sql: the alarm
   statuses (AlarmStatusEnum) that a failure check takes when a failure is acknowledged or closed.
   Each row is matched on its key, so the file loads again without harm. */
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (1, 0, 0) MATCHING ("AlarmStatusID"); /* PendingReview */
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (2, 0, 0) MATCHING ("AlarmStatusID"); /* Open */
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (3, 0, 0) MATCHING ("AlarmStatusID"); /* Confirmed */
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (4, 0, 0) MATCHING ("AlarmStatusID"); /* Discarded */
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (5, 0, 0) MATCHING ("AlarmStatusID"); /* Processing */
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (6, 0, 0) MATCHING ("AlarmStatusID"); /* Unresolved */
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (7, 0, 0) MATCHING ("AlarmStatusID"); /* Resolved */
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (8, 0, 0) MATCHING ("AlarmStatusID"); /* Close */
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (9, 0, 0) MATCHING ("AlarmStatusID"); /* NotProcessed */
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (10, 0, 0) MATCHING ("AlarmStatusID"); /* FileCreateComplete */
COMMIT;
/* A site and the asset history of the sample encoder (device 1 of storage-server.sql) installed there */
UPDATE OR INSERT INTO "Sites" ("SiteID", "Name", "Latitude", "Longitude", "DateTimeAdded", "IsDeleted") VALUES (900, 'Site 900', 0, 0, CURRENT_TIMESTAMP, 0) MATCHING ("SiteID");
UPDATE OR INSERT INTO "AssetHistorys" ("AssetHistoryID", "SiteID", "DeviceID", "AssetChangeType", "DateTimeChanged", "Description")
  VALUES (900, 900, 1, 0, CURRENT_TIMESTAMP, 'Encoder 1 installed') MATCHING ("AssetHistoryID");
COMMIT;
