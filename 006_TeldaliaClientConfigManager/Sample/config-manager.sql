/* Input for the Config Manager's jobs, loaded after 016_TeldaliaServersStorageServer/Sample/storage-server.sql:
   the language a new user takes (PmodUser gives each new user the language of the client's
   culture, en-US). Each row is matched on its key, so the file loads again without harm:
     isql-fb -user SYSDBA -password masterkey localhost:/var/lib/firebird/3.0/data/teldalia.fdb -i config-manager.sql */

UPDATE OR INSERT INTO "Languages" ("LanguageID", "CultureName") VALUES (1, 'en-US') MATCHING ("LanguageID");
COMMIT;

