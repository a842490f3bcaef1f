/* Input for a standby Media Control Server: the server record of this machine (ServerID 1 of
   the schema's static rows) becomes a standby, and the gateway is another Media Control Server
   record (its captain port 8780, where nothing listens, and its failover check port 8798 on
   127.0.0.1). The server then starts in standby mode: it serves DataService.rem, CaptainService.rem
   and Watcher.rem on 8738 and watches the gateway; it serves the gateway services once it takes
   over (CaptainService.rem StartBranelorFailover) until a gateway registers with it again.
     isql-fb -user SYSDBA -password masterkey localhost:/var/lib/firebird/3.0/data/teldalia.fdb -i standby.sql */

/* ServerType 1 = MediaControlServer; FailoverStartOn 9 = CannotConnectBRANELOR */
UPDATE OR INSERT INTO "Servers" ("ServerID", "ServerType", "Priority", "HostName", "IP", "Port", "IsGatewayBRANELOR", "DateTimeAdded",
  "FailoverStartOn", "FailoverCheckDuration", "Enabled", "IsDeleted")
  VALUES (81, 1, 1, 'localhost', '127.0.0.1', 8780, 1, CURRENT_TIMESTAMP, 9, 0, 1, 0) MATCHING ("ServerID");
UPDATE "Servers" SET "IsGatewayBRANELOR" = 0 WHERE "ServerID" = 1;
COMMIT;
