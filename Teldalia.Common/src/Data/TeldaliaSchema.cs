/*
 * Keeps a static registry of EntitySchema objects keyed by entity type simple name. The static
 * constructor fills it from every EntityType enum member except Empty. For each member it looks up
 * a type named from the Device assembly's name plus ".Entities." plus the member name, and logs
 * members with no matching type. GetEntitySchema adds schemas on demand, and most other lookups
 * only read. UpdateSchemaSupported marks tables and columns missing from a database schema as
 * unsupported and aligns identity flags. LoadDefaultSchema builds a database schema from the
 * registry's own tables and columns. Nearly every accessor locks the same lockObj.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System.Security.Permissions;
using System.Security;
using System.Security.Cryptography;

namespace Teldalia.Common.Data
{
    /// <summary>
    /// The collection of EntitySchema classes that defines the underlying SW system schema.
    /// </summary>
    public static class TeldaliaSchema
    {
        /// <summary>
        /// Keyed by Type.Name, so two entity types with the same simple name in different
        /// namespaces share one entry.
        /// </summary>
        private static Dictionary<string, EntitySchema> entitySchemas;
        static object lockObj;


        /// <summary>
        /// lockObj is created before any locking, and PopulateSchema re-enters the same lock. The
        /// asserted file permission is reverted in finally even when population throws. If an
        /// EntitySchema constructor throws here, the static constructor fails and every later use
        /// of this class throws TypeInitializationException.
        /// </summary>
        static TeldaliaSchema()
        {
            lockObj = new object();
            lock (TeldaliaSchema.lockObj)
            {
                System.Security.PermissionSet permissionSet = new System.Security.PermissionSet(PermissionState.None);
                permissionSet.AddPermission(new FileIOPermission(PermissionState.Unrestricted));
                permissionSet.Assert();
                try
                {
                    entitySchemas = new Dictionary<string, EntitySchema>();
                    PopulateSchema();
                }
                finally
                {
                    System.Security.PermissionSet.RevertAssert();
                }
            }
        }

        private static void PopulateSchema()
        {
            lock (lockObj)
            {
                entitySchemas.Clear();
                // The namespace prefix comes from the name of the assembly defining Device, while
                // the type is searched in the executing assembly. For an assembly named A and
                // member X, the lookup is "A.Entities.X".
                String prefix = typeof(Device).Assembly.GetName().Name;
                String tempName;
                Type t;
                String partName = prefix + ".Entities.";

                foreach (EntityType entity in Enum.GetValues(typeof(EntityType)))
                {
                    if (entity == EntityType.Empty) continue;

                    tempName = partName + entity.ToString();
                    t = System.Reflection.Assembly.GetExecutingAssembly().GetType(tempName);

                    if (t != null)
                    {
                        entitySchemas.Add(entity.ToString(), new EntitySchema(t));
                    }
                    else
                    {
                        LogWriter.WriteLogEntry("ERROR: Failed to add schema for generated type " + tempName);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the live dictionary rather than a copy, so callers who use it directly do not
        /// hold lockObj.
        /// </summary>
        public static Dictionary<string, EntitySchema> EntitySchemas
        {
            get { return TeldaliaSchema.entitySchemas; }
        }

        public static EntitySchema GetEntitySchema<T>() where T : TeldaliaBase
        {
            Type type = typeof(T);
            return GetEntitySchema(type);
        }

        /// <summary>
        /// Registers a schema on first request for types the enum scan did not add. If the
        /// EntitySchema constructor throws, nothing is added. An existing entry is returned by
        /// simple name even when it was built from a different Type.
        /// </summary>
        public static EntitySchema GetEntitySchema(Type entityType)
        {
            lock (lockObj)
            {
                if (!(entitySchemas.ContainsKey(entityType.Name)))
                    entitySchemas.Add(entityType.Name, new EntitySchema(entityType));

                return entitySchemas[entityType.Name];
            }
        }

        /// <summary>
        /// Returns the first schema whose TableName matches, in dictionary enumeration order, or
        /// null. An empty tableName matches any entity without a TableNameAttribute.
        /// </summary>
        public static EntitySchema GetEntitySchemaByTableName(string tableName)
        {
            lock (lockObj)
            {
                foreach (EntitySchema schema in entitySchemas.Values)
                {
                    if (schema.TableName == tableName)
                        return schema;
                }
            }
            return null;
        }

        public static Type GetEntityTypeByName(string entityName)
        {
            lock (lockObj)
            {
                if (EntitySchemas.ContainsKey(entityName))
                    return EntitySchemas[entityName].EntityType;
                else
                    return null;
            }
        }

        public static Type GetEntityTypeByEnum(EntityType entityType)
        {
            string entityName = entityType.ToString();
            return GetEntityTypeByName(entityName);
        }

        /// <summary>
        /// Enum.Parse is case-sensitive here and throws ArgumentException when the type's name is
        /// not an EntityType member.
        /// </summary>
        public static EntityType GetEntityEnumByType(Type entityType)
        {
            string typeName = entityType.Name;
            return (EntityType)Enum.Parse(typeof(EntityType), typeName);
        }

        /// <summary>
        /// False both for entities that are not registered and for tables that
        /// UpdateSchemaSupported marked unsupported.
        /// </summary>
        public static bool IsEntitySupported(EntityType entityType)
        {
            lock (lockObj)
            {
                if (EntitySchemas.ContainsKey(entityType.ToString()))
                    return !(entitySchemas[entityType.ToString()].IsUnsupported);
                else
                    return false;
            }
        }

        /// <summary>
        /// Member names are split as Entity_Column, so A_B checks entity "A", column "B". Only the
        /// second part is used when there are more underscores, unlike GetColumnByEntityField,
        /// which takes the last part.
        /// </summary>
        public static bool IsColumnSupported(EntityField entityField)
        {
            string fieldName = entityField.ToString();
            string[] names = fieldName.Split('_');
            string entityName = names[0];

            lock (lockObj)
            {
                if (EntitySchemas.ContainsKey(entityName))
                {
                    EntitySchema schema = EntitySchemas[entityName];
                    ColumnSchema column = schema.GetColumnByName(names[1]);
                    return column != null && !column.IsUnsupported;
                }
                else
                    return false;

            }
        }

        /// <summary>
        /// Returns {table name, column name}, or null when the entity or column is unknown. Unlike
        /// IsColumnSupported, it still returns columns flagged unsupported.
        /// </summary>
        public static string[] GetTableColumn(EntityField entityField)
        {
            string fieldName = entityField.ToString();
            string[] names = fieldName.Split('_');
            string entityName = names[0];

            lock (lockObj)
            {
                if (EntitySchemas.ContainsKey(entityName))
                {
                    EntitySchema schema = EntitySchemas[entityName];
                    ColumnSchema column = schema.GetColumnByName(names[1]);
                    return column != null ? new string[] { schema.TableName, column.ColumnName } : null;
                }
                else
                    return null;

            }
        }

        /// <summary>
        /// Returns string.Empty when GetTableColumn finds nothing.
        /// </summary>
        public static string GetColumnName(EntityField entityField)
        {
            string[] names = GetTableColumn(entityField);
            if (names != null && names.Length > 1)
                return names[1];
            else
                return string.Empty;
        }

        /// <summary>
        /// Returns string.Empty for unregistered entities and also for registered ones with no
        /// TableNameAttribute.
        /// </summary>
        public static string GetTableName(EntityType type)
        {
            string entityName = type.ToString();
            lock (lockObj)
            {
                if (EntitySchemas.ContainsKey(entityName))
                    return EntitySchemas[entityName].TableName;
                else
                    return string.Empty;
            }

        }

        /// <summary>
        /// This function updates Schema.
        /// Unsupported tables and their columns are marked as unsupported; unsupported columns are marked as unsupported.
        /// </summary> 
        /// <param name="dbSchema">tables and columns in database</param>
        public static void UpdateSchemaSupported(Teldalia.Common.Data.Sql.Adapter.DbSchema dbSchema)
        {

            // The whole foreach is the body of this lock. Flags are recomputed on every call, so a
            // later call with a fuller database schema turns tables and columns back to supported.
            lock (lockObj)
            foreach (EntitySchema schema in EntitySchemas.Values)
            {
                String tableName = schema.TableName;
                // Table presence is decided only by the TableName key in the given database
                // schema.
                schema.IsUnsupported = !dbSchema.ContainsKey(tableName);


                if (schema.IsUnsupported)
                {
                    LogWriter.WriteLogEntry(string.Format("# UNSUPPORTED TABLE in Current Database : {0}", tableName));
                    // A missing table marks every one of its columns unsupported, so column-level
                    // checks also report them as unavailable.
                    foreach (ColumnSchema column in schema.ColumnSchemas)
                    {
                        // disable columns
                        column.IsUnsupported = true;
                    }
                }
                else
                {
                    // disable unsupported column
                    Teldalia.Common.Data.Sql.Adapter.DbColumnSchemaCollection columns = dbSchema[tableName];
                    foreach (ColumnSchema column in schema.ColumnSchemas)
                    {
                        // Each column is marked unsupported when the database table has no column
                        // with its name, and is marked supported otherwise.
                        column.IsUnsupported = !columns.ContainsKey(column.ColumnName);
                        if (column.IsUnsupported)
                        {
                            LogWriter.WriteLogEntry(string.Format("# UNSUPPORTED COLUMN in Current Table  : {0}", tableName + "." + column.ColumnName));
                        }
                        else if (columns[column.ColumnName].IsValidIdentity)
                        {
                            // This runs before the overwrite below because it compares the
                            // entity's declared identity with the database's. If the entity
                            // declares identity but the database column is not one, the column
                            // switches to a software identity attribute.
                            if (column.Attributes.IsIdentity
                                && !columns[column.ColumnName].IsIdentity)
                            {
                                // no identity in database
                                column.SoftwareIdentity = new SoftwareIdentityAttribute(0);
                            }
                            // The database's identity flag replaces the declared one, so a
                            // database identity column becomes an identity even when the entity
                            // did not declare it.
                            column.Attributes.IsIdentity = columns[column.ColumnName].IsIdentity;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the registry as a database schema: one column collection per table, with only
        /// ColumnName set on each column. This method takes no lock. Passing the result to
        /// UpdateSchemaSupported marks every registered table and column as supported.
        /// </summary>
        public static Common.Data.Sql.Adapter.DbSchema LoadDefaultSchema()
        {
            Teldalia.Common.Data.Sql.Adapter.DbSchema dbSchema = new Teldalia.Common.Data.Sql.Adapter.DbSchema();

            foreach (EntitySchema schema in EntitySchemas.Values)
            {
                // table list
                Teldalia.Common.Data.Sql.Adapter.DbColumnSchemaCollection columns = new Teldalia.Common.Data.Sql.Adapter.DbColumnSchemaCollection();
                columns.EntityName = schema.TableName;

                foreach(ColumnSchema col in schema.ColumnSchemas)
                {
                    Teldalia.Common.Data.Sql.Adapter.DbColumnSchema dbCol = new Teldalia.Common.Data.Sql.Adapter.DbColumnSchema();
                    dbCol.ColumnName = col.ColumnName;

                    // column info for each table
                    columns.Add(col.ColumnName, dbCol);
                }

                // append current table
                dbSchema.Add(schema.TableName, columns);
            }
            return dbSchema;
        }
    }
}
