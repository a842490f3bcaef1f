/* Input for a local run of the System Event Monitor, beside Teldalia.Servers.StorageServer's storage-server.sql: the alarm
   statuses (AlarmStatusEnum) that a failure check takes when a failure is acknowledged or closed,
   each named by its resource 31000 + its ID in the language en-US, as the schema names its event types.
   Each row is matched on its key, so the file loads again without harm. */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (31001, 'PendingReview') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (31001, 31001, 1, 'PendingReview') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (1, 31001, 0) MATCHING ("AlarmStatusID"); /* PendingReview */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (31002, 'Open') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (31002, 31002, 1, 'Open') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (2, 31002, 0) MATCHING ("AlarmStatusID"); /* Open */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (31003, 'Confirmed') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (31003, 31003, 1, 'Confirmed') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (3, 31003, 0) MATCHING ("AlarmStatusID"); /* Confirmed */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (31004, 'Discarded') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (31004, 31004, 1, 'Discarded') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (4, 31004, 0) MATCHING ("AlarmStatusID"); /* Discarded */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (31005, 'Processing') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (31005, 31005, 1, 'Processing') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (5, 31005, 0) MATCHING ("AlarmStatusID"); /* Processing */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (31006, 'Unresolved') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (31006, 31006, 1, 'Unresolved') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (6, 31006, 0) MATCHING ("AlarmStatusID"); /* Unresolved */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (31007, 'Resolved') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (31007, 31007, 1, 'Resolved') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (7, 31007, 0) MATCHING ("AlarmStatusID"); /* Resolved */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (31008, 'Close') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (31008, 31008, 1, 'Close') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (8, 31008, 0) MATCHING ("AlarmStatusID"); /* Close */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (31009, 'NotProcessed') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (31009, 31009, 1, 'NotProcessed') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (9, 31009, 0) MATCHING ("AlarmStatusID"); /* NotProcessed */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (31010, 'FileCreateComplete') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (31010, 31010, 1, 'FileCreateComplete') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "AlarmStatus" ("AlarmStatusID", "AlarmStatusNameResID", "IsDeleted") VALUES (10, 31010, 0) MATCHING ("AlarmStatusID"); /* FileCreateComplete */
COMMIT;
/* A site and the asset history of the sample encoder (device 1 of storage-server.sql) installed there */
UPDATE OR INSERT INTO "Sites" ("SiteID", "Name", "Latitude", "Longitude", "DateTimeAdded", "IsDeleted") VALUES (900, 'Site 900', 0, 0, CURRENT_TIMESTAMP, 0) MATCHING ("SiteID");
UPDATE OR INSERT INTO "AssetHistorys" ("AssetHistoryID", "SiteID", "DeviceID", "AssetChangeType", "DateTimeChanged", "Description")
  VALUES (900, 900, 1, 0, CURRENT_TIMESTAMP, 'Encoder 1 installed') MATCHING ("AssetHistoryID");
COMMIT;
