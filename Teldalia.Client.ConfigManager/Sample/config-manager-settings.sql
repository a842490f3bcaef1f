/* Input for the Config Manager's permission pages, loaded after config-manager.sql: the device
   access permission (PermissionsEnum.Device_AccessDevice 11, PermissionStyle.AllowDeny 0,
   PermissionTypeEnum.Device 2, allowed by default, listed and editable) that PageDevicePermissions
   sets per device, named by the schema's resources 20011 and 21011. Each row is matched on its key, so the file loads again without harm:
     isql-fb -user SYSDBA -password masterkey localhost:/var/lib/firebird/3.0/data/teldalia.fdb -i config-manager-settings.sql */

UPDATE OR INSERT INTO "Permissions" ("PermissionID", "Name", "DisplayNameResID", "DescriptionResID", "PermissionStyle", "PermissionType", "DefaultPrivLevel", "IsListPermission", "IsEditableByDefault")
  VALUES (11, 'Device_AccessDevice', 20011, 21011, 0, 2, 1, 1, 1) MATCHING ("PermissionID");
COMMIT;
