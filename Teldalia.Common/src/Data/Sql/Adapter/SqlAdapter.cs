using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Reflection;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Data.Sql.Adapter
{
    /// <summary>
    /// Base of the database adapters: builds the entity commands (select, insert, update, delete,
    /// all values as parameters) from the entity schemas, reads the database schema, and runs the
    /// filtered and paged entity queries. A provider adds its connection, command and parameter
    /// classes, its name quoting and its paging clause.
    /// </summary>
    public abstract partial class SqlAdapter : ISqlAdapter
    {
        /// <summary>
        /// Insert commands of every entity type, with their identity columns, built by
        /// PopulateInsertCommands.
        /// </summary>
        protected Dictionary<Type, DbCommand> insertCommands = new Dictionary<Type, DbCommand>();

        /// <summary>
        /// The database schema last read by LoadDBSchema.
        /// </summary>
        protected DbSchemaEx dbSchemaEx;

        private string connectionString;
        private bool isInitialized;

        protected SqlAdapter(string connectionString)
        {
            this.connectionString = connectionString;
        }

        #region Properties

        public virtual string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public string DatabaseName
        {
            get { return GetConnectionStringValue("Initial Catalog", "Database"); }
        }

        public string DataSource
        {
            get { return GetConnectionStringValue("Data Source", "DataSource", "Server"); }
        }

        public bool MaintenanceDeletedData { get; set; }

        public bool IsInitialized
        {
            get { return isInitialized; }
        }

        public virtual bool IsDatabaseMirroring
        {
            get { return false; }
        }

        public abstract bool SupportChangePath { get; }

        public abstract bool SupportBackup { get; }

        public abstract bool SupportRestore { get; }

        public abstract bool IsThreadSafe { get; }

        private string GetConnectionStringValue(params string[] keys)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectionString ?? string.Empty;
            foreach (string key in keys)
            {
                object value;
                if (builder.TryGetValue(key, out value) && value != null)
                    return value.ToString();
            }
            return string.Empty;
        }

        #endregion

        #region Initialize and schema

        /// <summary>
        /// Reads the database schema, marks the entity tables and columns the database lacks,
        /// builds the insert commands and sets the last value of each software identity column.
        /// </summary>
        public bool Initialize()
        {
            isInitialized = false;
            try
            {
                if (LoadDBSchema() == null)
                    return false;

                TeldaliaSchema.UpdateSchemaSupported(GetDBSchema());
                PopulateInsertCommands();

                foreach (EntitySchema schema in TeldaliaSchema.EntitySchemas.Values)
                {
                    if (schema.IsUnsupported || !schema.HaveSWIdentityColumn)
                        continue;
                    ColumnSchema identity = schema.IdentityColumnSchema;
                    identity.LastId = Math.Max(GetLastId(schema), identity.SoftwareIdentity.Start - 1);
                }
                isInitialized = true;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
            }
            return isInitialized;
        }

        public bool ReloadData()
        {
            if (LoadDBSchema() == null)
                return false;
            TeldaliaSchema.UpdateSchemaSupported(GetDBSchema());
            return true;
        }

        protected abstract DbSchemaEx LoadDBSchema();

        /// <summary>
        /// The tables of the database, each with its columns.
        /// </summary>
        public DbSchema GetDBSchema()
        {
            DbSchema schema = new DbSchema();
            if (dbSchemaEx == null)
                return schema;
            foreach (TableSchema table in dbSchemaEx.Tables.Values)
            {
                DbColumnSchemaCollection columns = new DbColumnSchemaCollection();
                columns.EntityName = table.Name;
                foreach (KeyValuePair<string, DbColumnSchema> column in table.Columns)
                    columns.Add(column.Key, column.Value);
                schema[table.Name] = columns;
            }
            return schema;
        }

        public DbSchemaEx GetDBSchemaEx()
        {
            return dbSchemaEx;
        }

        public virtual bool CanAccessDatabase()
        {
            try
            {
                using (DbConnection connection = CreateDbConnection())
                {
                    connection.Open();
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                return false;
            }
        }

        public bool IsViewSupported(string viewName)
        {
            return dbSchemaEx != null && dbSchemaEx.FindView(viewName) != null;
        }

        public bool IsViewSupported(Enum viewName)
        {
            return IsViewSupported(viewName.ToString());
        }

        /// <summary>
        /// The user functions of SqlUserFunctionNames are written with built-in SQL and are always
        /// supported; other names must be functions of the database.
        /// </summary>
        public bool IsFunctionSupported(string name)
        {
            if (Enum.IsDefined(typeof(SqlUserFunctionNames), name))
                return true;
            return dbSchemaEx != null && dbSchemaEx.FindFunction(name) != null;
        }

        public bool IsFunctionSupported(Enum name)
        {
            return IsFunctionSupported(name.ToString());
        }

        public virtual List<MirroringPartnerState> MirroringCheck()
        {
            return new List<MirroringPartnerState>();
        }

        #endregion

        #region Names

        public abstract string GetProviderInvariantName();

        protected abstract System.Data.Common.DbProviderFactory GetProviderFactory();

        public virtual string TableName(string tableName)
        {
            return ColumnName(tableName);
        }

        public virtual string ColumnName(string tableName, string columnName)
        {
            return TableName(tableName) + "." + ColumnName(columnName);
        }

        public abstract string ColumnName(string columnName);

        public abstract string ViewName(string viewName);

        public abstract string ConstraintName(string name);

        public virtual string FunctionName(string name)
        {
            return name.ToUpperInvariant();
        }

        /// <summary>
        /// Writes a user function of SqlUserFunctionNames with built-in SQL (EXTRACT and
        /// DATEADD); other names are called as database functions.
        /// </summary>
        public virtual string UserFunctionName(string name, params string[] arguments)
        {
            string arg0 = arguments.Length > 0 ? arguments[0] : string.Empty;
            string arg1 = arguments.Length > 1 ? arguments[1] : string.Empty;
            switch (name)
            {
                case "GetYear": return string.Format("EXTRACT(YEAR FROM {0})", arg0);
                case "GetMonth": return string.Format("EXTRACT(MONTH FROM {0})", arg0);
                case "GetDay": return string.Format("EXTRACT(DAY FROM {0})", arg0);
                case "GetHour": return string.Format("EXTRACT(HOUR FROM {0})", arg0);
                case "GetMinute": return string.Format("EXTRACT(MINUTE FROM {0})", arg0);
                case "GetSecond": return string.Format("CAST(EXTRACT(SECOND FROM {0}) AS INTEGER)", arg0);
                case "AddHour": return string.Format("DATEADD(HOUR, {1}, {0})", arg0, arg1);
                case "AddMinute": return string.Format("DATEADD(MINUTE, {1}, {0})", arg0, arg1);
                case "AddSecond": return string.Format("DATEADD(SECOND, {1}, {0})", arg0, arg1);
                case "GetDateString":
                    // yyyyMMdd, for example 20240307.
                    return string.Format("(LPAD(EXTRACT(YEAR FROM {0}), 4, '0') || LPAD(EXTRACT(MONTH FROM {0}), 2, '0') || LPAD(EXTRACT(DAY FROM {0}), 2, '0'))", arg0);
                default:
                    return string.Format("{0}({1})", name, string.Join(", ", arguments));
            }
        }

        public abstract string GetTopClauseName();

        public abstract string GetSqlStringValue(string value);

        /// <summary>
        /// A new name for an index or constraint, short enough for any database.
        /// </summary>
        protected string GenerateId()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 24).ToUpperInvariant();
        }

        #endregion

        #region Connections, commands and parameters

        public DbConnection CreateDbConnection()
        {
            return CreateDbConnection(ConnectionString);
        }

        public abstract DbConnection CreateDbConnection(string connectionString);

        public abstract DbCommand CreateDbCommand();

        public DbCommand CreateDbCommand(string cmdText)
        {
            DbCommand command = CreateDbCommand();
            command.CommandText = cmdText;
            return command;
        }

        public DbCommand CreateDbCommand(string cmdText, DbConnection connection)
        {
            return CreateDbCommand(cmdText, connection, null);
        }

        public abstract DbCommand CreateDbCommand(string cmdText, DbConnection connection, DbTransaction transaction);

        public abstract DbCommand CloneDbCommand(DbCommand command);

        public abstract DbParameter CreateDbParameter(string paramName, ColumnSchema columnSchema);

        public abstract DbParameter CreateDbParameter(string paramName, object value);

        public abstract bool CheckConnectionLost(Exception ex);

        public abstract object GetColumnValue(ColumnSchema col, object value);

        #endregion

        #region Entity commands

        public DbCommand GetSelectCommand(Type entityType)
        {
            return CreateSelectCommand(TeldaliaSchema.GetEntitySchema(entityType), false);
        }

        public DbCommand GetSelectByIDCommand(Type entityType)
        {
            EntitySchema schema = TeldaliaSchema.GetEntitySchema(entityType);
            DbCommand command = CreateDbCommand(string.Format("SELECT * FROM {0} WHERE {1} = @ID",
                TableName(schema.TableName), ColumnName(schema.TableName, schema.PrimaryKeyField)));
            command.Parameters.Add(CreateDbParameter("@ID", schema.PrimaryKeyColumnSchema));
            return command;
        }

        public DbCommand GetInsertCommand(Type entityType)
        {
            return CreateInsertCommand(TeldaliaSchema.GetEntitySchema(entityType), false, false);
        }

        public DbCommand GetUpdateCommand(Type entityType)
        {
            return CreateUpdateCommand(TeldaliaSchema.GetEntitySchema(entityType), false);
        }

        public DbCommand GetUpdateFieldCommand(Type entityType)
        {
            return CreateUpdateFieldCommand(TeldaliaSchema.GetEntitySchema(entityType), false);
        }

        public DbCommand GetDeleteCommand(Type entityType)
        {
            return CreateDeleteCommand(TeldaliaSchema.GetEntitySchema(entityType), false);
        }

        /// <summary>
        /// Selects every row of the entity's table; a table with IsDeleted selects only the rows
        /// not deleted, so the text ends in a WHERE clause that callers may extend with AND.
        /// </summary>
        public DbCommand CreateSelectCommand(EntitySchema entitySchema, bool addEndOfSql)
        {
            string sql = "SELECT * FROM " + TableName(entitySchema.TableName);
            if (entitySchema.HasIsDeleted)
                sql += string.Format(" WHERE {0} = 0", ColumnName(entitySchema.TableName, "IsDeleted"));
            return CreateDbCommand(sql + EndOfSql(addEndOfSql));
        }

        public DbCommand CreateSelectCommand(string tableName, bool addEndOfSql)
        {
            return CreateDbCommand("SELECT * FROM " + TableName(tableName) + EndOfSql(addEndOfSql));
        }

        /// <summary>
        /// INSERT of every supported, writable column, each bound to the parameter @column.
        /// Columns whose values the database generates are left out unless includeIdentity.
        /// </summary>
        public DbCommand CreateInsertCommand(EntitySchema entitySchema, bool includeIdentity, bool addEndOfSql)
        {
            DbCommand command = CreateDbCommand();
            List<string> columns = new List<string>();
            List<string> values = new List<string>();
            foreach (ColumnSchema column in entitySchema.ColumnSchemas)
            {
                if (column.IsUnsupported || column.Attributes.IsReadOnly)
                    continue;
                if (column.IsIdentity && !includeIdentity)
                    continue;
                columns.Add(ColumnName(column.ColumnName));
                values.Add("@" + column.ColumnName);
                command.Parameters.Add(CreateDbParameter("@" + column.ColumnName, column));
            }
            command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2}){3}", TableName(entitySchema.TableName),
                string.Join(", ", columns.ToArray()), string.Join(", ", values.ToArray()), EndOfSql(addEndOfSql));
            return command;
        }

        /// <summary>
        /// UPDATE of every supported column that is not a key, identity or read-only, matched on
        /// @ID.
        /// </summary>
        public DbCommand CreateUpdateCommand(EntitySchema entitySchema, bool addEndOfSql)
        {
            DbCommand command = CreateDbCommand();
            List<string> sets = new List<string>();
            foreach (ColumnSchema column in entitySchema.ColumnSchemas)
            {
                if (column.IsIdentity || column.IsSWIdentity || column.Attributes.IsPrimaryKey
                    || column.Attributes.IsReadOnly || column.IsUnsupported)
                    continue;
                sets.Add(string.Format("{0} = @{1}", ColumnName(column.ColumnName), column.ColumnName));
                command.Parameters.Add(CreateDbParameter("@" + column.ColumnName, column));
            }
            command.Parameters.Add(CreateDbParameter("@ID", entitySchema.PrimaryKeyColumnSchema));
            command.CommandText = string.Format("UPDATE {0} SET {1} WHERE {2} = @ID{3}", TableName(entitySchema.TableName),
                string.Join(", ", sets.ToArray()), ColumnName(entitySchema.PrimaryKeyField), EndOfSql(addEndOfSql));
            return command;
        }

        /// <summary>
        /// UPDATE of one column: the caller replaces {FIELD} with the column and adds @Value.
        /// </summary>
        public DbCommand CreateUpdateFieldCommand(EntitySchema entitySchema, bool addEndOfSql)
        {
            DbCommand command = CreateDbCommand(string.Format("UPDATE {0} SET {{FIELD}} = @Value WHERE {1} = @ID{2}",
                TableName(entitySchema.TableName), ColumnName(entitySchema.TableName, entitySchema.PrimaryKeyField), EndOfSql(addEndOfSql)));
            command.Parameters.Add(CreateDbParameter("@ID", entitySchema.PrimaryKeyColumnSchema));
            return command;
        }

        public DbCommand CreateDeleteCommand(EntitySchema entitySchema, bool addEndOfSql)
        {
            DbCommand command = CreateDbCommand(string.Format("DELETE FROM {0} WHERE {1} = @ID{2}",
                TableName(entitySchema.TableName), ColumnName(entitySchema.PrimaryKeyField), EndOfSql(addEndOfSql)));
            command.Parameters.Add(CreateDbParameter("@ID", entitySchema.PrimaryKeyColumnSchema));
            return command;
        }

        /// <summary>
        /// The largest key of the entity's table, or 0 when it has no rows.
        /// </summary>
        public int GetLastId(EntitySchema entitySchema)
        {
            using (DbConnection connection = CreateDbConnection())
            {
                connection.Open();
                DbCommand command = CreateDbCommand(string.Format("SELECT MAX({0}) FROM {1}",
                    ColumnName(entitySchema.PrimaryKeyField), TableName(entitySchema.TableName)), connection);
                object value = command.ExecuteScalar();
                return (value == null || value == DBNull.Value) ? 0 : Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Builds the insert command (with identity columns) of every entity type.
        /// </summary>
        protected virtual void PopulateInsertCommands()
        {
            insertCommands.Clear();
            foreach (EntitySchema schema in TeldaliaSchema.EntitySchemas.Values)
                insertCommands[schema.EntityType] = CreateInsertCommand(schema, true, true);
        }

        private static string EndOfSql(bool addEndOfSql)
        {
            return addEndOfSql ? ";" : string.Empty;
        }

        #endregion

        #region Filtered entity lists

        /// <summary>
        /// One page (pageIndex from 1) of the page-size rows of the table that match the where
        /// clause, in the given order.
        /// </summary>
        protected abstract string GetFilteredEntitiesQuery(string tableName, string whereClause, string sortFieldName, string sortDirSQL, int pageIndex, int pageSize);

        /// <summary>
        /// The rows of joinTable joined to the page of tableName on localField = foreignField.
        /// </summary>
        protected abstract string GetFilteredEntitiesQuery(string tableName, string joinTable, string localField, string foreignField, string whereClause, string sortFieldName, string sortDirSQL, int pageIndex, int pageSize);

        /// <summary>
        /// The entities that meet every criterion, sorted (by the key unless sortField is given)
        /// and paged when pageSize and pageIndex are given. totalCount and maxID are the row count
        /// and the largest key of all matching rows. Each entity type given in joinedLists is
        /// replaced by the list of its entities that refer to the entities returned.
        /// </summary>
        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriterias, ListSortDirection? sortDirection,
            EntityField? sortField, int? pageSize, int? pageIndex, out int totalCount, out int maxID, ref object[] joinedLists)
            where T : TeldaliaBase
        {
            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
            string table = schema.TableName;
            string sortColumn = sortField.HasValue ? schema.GetColumnByEntityField(sortField.Value).ColumnName : schema.PrimaryKeyField;
            string sortDir = sortDirection == ListSortDirection.Descending ? "DESC" : "ASC";
            bool paged = pageSize.HasValue && pageIndex.HasValue;

            using (DbConnection connection = CreateDbConnection())
            {
                connection.Open();

                DbCommand countCommand = CreateDbCommand(string.Empty, connection);
                string where = BuildFilterWhere(schema, filterCriterias, countCommand);
                countCommand.CommandText = string.Format("SELECT COUNT(*), MAX({0}) FROM {1} {2}",
                    ColumnName(table, schema.PrimaryKeyField), TableName(table), where);
                totalCount = 0;
                maxID = 0;
                using (DbDataReader reader = countCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        totalCount = reader.IsDBNull(0) ? 0 : Convert.ToInt32(reader.GetValue(0));
                        maxID = reader.IsDBNull(1) ? 0 : Convert.ToInt32(reader.GetValue(1));
                    }
                }

                DbCommand selectCommand = CreateDbCommand(string.Empty, connection);
                where = BuildFilterWhere(schema, filterCriterias, selectCommand);
                selectCommand.CommandText = paged
                    ? GetFilteredEntitiesQuery(table, where, sortColumn, sortDir, pageIndex.Value, pageSize.Value)
                    : string.Format("SELECT * FROM {0} {1} ORDER BY {2} {3}", TableName(table), where, ColumnName(table, sortColumn), sortDir);
                SortedBindingList<T> list = new SortedBindingList<T>();
                using (DbDataReader reader = selectCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        T entity = Activator.CreateInstance<T>();
                        entity.LoadFromDataReader(reader);
                        list.Add(entity);
                    }
                }

                if (joinedLists != null)
                {
                    for (int i = 0; i < joinedLists.Length; i++)
                    {
                        Type joinType = joinedLists[i] as Type;
                        if (joinType != null && typeof(TeldaliaBase).IsAssignableFrom(joinType))
                            joinedLists[i] = GetJoinedList(connection, schema, joinType, filterCriterias, sortColumn, sortDir, paged, pageIndex, pageSize);
                    }
                }
                return list;
            }
        }

        private object GetJoinedList(DbConnection connection, EntitySchema schema, Type joinType, EntityFilterCriteria[] filterCriterias,
            string sortColumn, string sortDir, bool paged, int? pageIndex, int? pageSize)
        {
            EntitySchema joinSchema = TeldaliaSchema.GetEntitySchema(joinType);
            ColumnSchema foreignColumn = joinSchema.ColumnSchemas.Find(c => c.Attributes.ForeignType == schema.EntityType);
            IList list = (IList)Activator.CreateInstance(joinSchema.GenericListType);
            if (foreignColumn == null)
                return list;

            DbCommand command = CreateDbCommand(string.Empty, connection);
            string where = BuildFilterWhere(schema, filterCriterias, command);
            command.CommandText = paged
                ? GetFilteredEntitiesQuery(schema.TableName, joinSchema.TableName, schema.PrimaryKeyField, foreignColumn.ColumnName, where, sortColumn, sortDir, pageIndex.Value, pageSize.Value)
                : string.Format("SELECT {0}.* FROM {1} INNER JOIN {0} ON {2} = {3} {4} ORDER BY {5} {6}", TableName(joinSchema.TableName), TableName(schema.TableName),
                    ColumnName(schema.TableName, schema.PrimaryKeyField), ColumnName(joinSchema.TableName, foreignColumn.ColumnName), where,
                    ColumnName(schema.TableName, sortColumn), sortDir);
            using (DbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    TeldaliaBase entity = (TeldaliaBase)Activator.CreateInstance(joinType);
                    entity.LoadFromDataReader(reader);
                    list.Add(entity);
                }
            }
            return list;
        }

        /// <summary>
        /// "WHERE ..." of the criteria (joined with AND), their values added to command as
        /// parameters; empty without criteria.
        /// </summary>
        private string BuildFilterWhere(EntitySchema schema, EntityFilterCriteria[] filterCriterias, DbCommand command)
        {
            if (filterCriterias == null || filterCriterias.Length == 0)
                return string.Empty;

            WhereStatement statement = new WhereStatement();
            statement.SqlAdapter = this;
            foreach (EntityFilterCriteria criteria in filterCriterias)
            {
                ColumnSchema column = schema.GetColumnByEntityField(criteria.FilterField);
                if (column == null)
                    throw new PropertyNotFoundException(criteria.FilterField.ToString());
                object value = criteria.FilterCriteria;
                if (value != null && value.GetType().IsEnum)
                    value = Convert.ToInt32(value);
                statement.Add(new WhereClause(new ColumnClause(schema.TableName, column.ColumnName), criteria.FilterComparison, value));
            }
            return "WHERE " + statement.BuildWhereStatement(true, ref command);
        }

        #endregion

        #region Query builders

        public ISelectQueryBuilder CreateSelectQueryBuilder()
        {
            return new SelectQueryBuilder(this);
        }

        public IUpdateQueryBuilder CreateUpdateQueryBuilder()
        {
            return new UpdateQueryBuilder(this);
        }

        public IDeleteQueryBuilder CreateDeleteQueryBuilder()
        {
            return new DeleteQueryBuilder(this);
        }

        public IInsertQueryBuilder CreateInsertQueryBuilder()
        {
            return new InsertQueryBuilder(this);
        }

        #endregion

        #region Database utilities

        public abstract string[] MigrateDDLFromMSSQL(string[] ddl, bool withLogTables);

        public abstract string[] MigrateSqlFromMSSQL(string[] sql);

        public abstract string ChangePath(string connectionString, string targetPath, bool onlyPath);

        public abstract string GetDBPath(string connectionString);

        public abstract bool Backup(string targetPath);

        public abstract bool Restore(string connectionString, string filePath);

        public bool CreateUser(string connectionString)
        {
            return CreateUser(connectionString, null, null);
        }

        public abstract bool CreateUser(string connectionString, string newUser, string password);

        public abstract bool CreateDatabase(string connectionString);

        public abstract void DropDatabase(string connectionString);

        public abstract bool ExistDatabase(string connectionString);

        public abstract DbCommand GetIdentityInsertCommand(string tableName, bool allow);

        /// <summary>
        /// The commands for every constraint of the table, or null when the database cannot do
        /// this.
        /// </summary>
        public DbCommand GetEnableConstraintCommand(string tableName, bool enable)
        {
            if (dbSchemaEx == null || !dbSchemaEx.Tables.ContainsKey(tableName))
                return null;
            List<string> sql = new List<string>();
            foreach (ConstraintSchema constraint in dbSchemaEx.Tables[tableName].Constraints)
            {
                DbCommand command = GetEnableConstraintCommand(tableName, constraint.Name, enable);
                if (command == null)
                    return null;
                sql.Add(command.CommandText);
            }
            return CreateDbCommand(string.Join(Environment.NewLine, sql.ToArray()));
        }

        public abstract DbCommand GetEnableConstraintCommand(string tableName, string constraintName, bool enable);

        public abstract DbCommand GetEnableAllConstraintsCommand(bool enable);

        public DbCommand GetDropAllConstraintsCommand(DbConnection connection)
        {
            List<string> sql = new List<string>();
            if (dbSchemaEx != null)
            {
                foreach (TableSchema table in dbSchemaEx.Tables.Values)
                {
                    foreach (ConstraintSchema constraint in table.Constraints)
                        sql.Add(string.Format("ALTER TABLE {0} DROP CONSTRAINT {1};", TableName(table.Name), ConstraintName(constraint.Name)));
                }
            }
            if (sql.Count == 0)
                return null;
            return CreateDbCommand(string.Join(Environment.NewLine, sql.ToArray()), connection);
        }

        /// <summary>
        /// Drops the entity tables of the database; log tables only with withLogTable.
        /// </summary>
        public DbCommand GetDropAllTablesCommand(DbConnection connection, bool withLogTable)
        {
            List<string> sql = new List<string>();
            if (dbSchemaEx != null)
            {
                foreach (TableSchema table in dbSchemaEx.Tables.Values)
                {
                    EntitySchema schema = TeldaliaSchema.GetEntitySchemaByTableName(table.Name);
                    if (schema != null && schema.IsLogTable && !withLogTable)
                        continue;
                    sql.Add(string.Format("DROP TABLE {0};", TableName(table.Name)));
                }
            }
            if (sql.Count == 0)
                return null;
            return CreateDbCommand(string.Join(Environment.NewLine, sql.ToArray()), connection);
        }

        public abstract DbCommand GetRemoveAllCodesCommand(DbConnection connection);

        #endregion

        public virtual void Dispose()
        {
            insertCommands.Clear();
        }
    }
}
