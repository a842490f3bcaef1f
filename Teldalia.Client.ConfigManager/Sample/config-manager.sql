/* Input for the Config Manager's jobs, loaded after Teldalia.Servers.StorageServer/Sample/storage-server.sql:
   the language a new user takes (PmodUser gives each new user the language of the client's
   culture, en-US). Each row is matched on its key, so the file loads again without harm:
     isql-fb -user SYSDBA -password masterkey localhost:/var/lib/firebird/3.0/data/teldalia.fdb -i config-manager.sql */

UPDATE OR INSERT INTO "Languages" ("LanguageID", "CultureName") VALUES (1, 'en-US') MATCHING ("LanguageID");
COMMIT;

/* The send-mail action (ActionTypeEnum.SendMail 404, ActionBehaviorType.ActionSendMail 4, run by the
   Media Control Server's action handler: ActionHandlerType 1) that alarm and macro actions offer, and a
   macro to hold actions. The action's name is its resource 10404, as the schema names its action types. */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10404, 'SendMail') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (10404, 10404, 1, 'SendMail') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted")
  VALUES (404, 10404, 1, 4, 1, 1, 1, 1, 0) MATCHING ("ActionTypeID");
UPDATE OR INSERT INTO "Macros" ("MacroID", "MacroName", "MacroDescription", "IsDeleted") VALUES (60, 'Night round', 'Mail the operator', 0) MATCHING ("MacroID");
/* The trigger-macro action (ActionTypeEnum.TriggerMacro 402, group 4 System, ActionBehaviorType.ActionMacro 7:
   its page lists the macros) that macro actions offer, named by its resource 10402. */
UPDATE OR INSERT INTO "Resources" ("ResourceID", "Description") VALUES (10402, 'TriggerMacro') MATCHING ("ResourceID");
UPDATE OR INSERT INTO "ResourceTexts" ("ResourceTextID", "ResourceID", "LanguageID", "Text") VALUES (10402, 10402, 1, 'TriggerMacro') MATCHING ("ResourceTextID");
UPDATE OR INSERT INTO "ActionTypes" ("ActionTypeID", "ActionTypeNameResID", "ActionGroupID", "ActionHandlerType", "ActionBehaviorType", "LogByDefault", "AllowCustomLogSetting", "IsAlarmAction", "IsMacroAction", "IsDeleted")
  VALUES (402, 10402, 4, 0, 7, 1, 1, 0, 1, 0) MATCHING ("ActionTypeID");
COMMIT;
