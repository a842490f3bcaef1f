/* Input for a local run of the Remote Client's messages, beside Teldalia.Servers.StorageServer's storage-server.sql: a second
   user (operator70, empty password) and two message send groups, one for admin (user 1) and one
   for operator70, to which send-message actions go (ActionTargetType.MessageSendGroup).
   Each row is matched on its key, so the file loads again without harm. */
UPDATE OR INSERT INTO "Users" ("UserID", "UserName", "Password", "ActiveDirectoryLogin", "DateTimeAdded", "IsDeleted", "UserKind", "LanguageID")
  VALUES (70, 'operator70', 'd41d8cd98f00b204e9800998ecf8427e', 0, CURRENT_TIMESTAMP, 0, 0, 1) MATCHING ("UserID");
UPDATE OR INSERT INTO "MessageSendGroups" ("MessageSendGroupID", "Description") VALUES (70, 'Control room') MATCHING ("MessageSendGroupID");
UPDATE OR INSERT INTO "MessageSendGroups" ("MessageSendGroupID", "Description") VALUES (71, 'Night shift') MATCHING ("MessageSendGroupID");
UPDATE OR INSERT INTO "SendGroupAssignments" ("SendGroupAssignmentID", "MessageSendGroupID", "UserID", "RoleID") VALUES (70, 70, 1, NULL) MATCHING ("SendGroupAssignmentID");
UPDATE OR INSERT INTO "SendGroupAssignments" ("SendGroupAssignmentID", "MessageSendGroupID", "UserID", "RoleID") VALUES (71, 71, 70, NULL) MATCHING ("SendGroupAssignmentID");
COMMIT;
