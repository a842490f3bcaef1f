/*
 * Adapts the shared SQL adapter base to Firebird. It quotes identifiers, builds paged queries with
 * FIRST and SKIP, creates FbConnection and FbCommandEx objects, and maps column types and values
 * for parameters. It converts SQL Server DDL into Firebird statements by parsing the DDL into
 * DataTables and regenerating text, and rewrites parsed SQL Server DELETE and INSERT commands the
 * same way. LoadDBSchema reads the live schema through the connection's GetSchema collections and
 * caches it, and GetRemoveAllCodesCommand later turns that cache into a drop script. Database
 * files are handled directly: local existence checks, copying a file to a new path, and backup or
 * restore through the gbak.exe found beside the server service's executable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Security;
#region
using Teldalia.Common.Data;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Generic;
using Teldalia.Common.Security;
using Teldalia.Common.ServiceProcess;
using FirebirdSql.Data.FirebirdClient;
#endregion
namespace Teldalia.DbProvider.Firebird
{
    public class SqlAdapterFirebird : SqlAdapter
    {
        private const string ServerServiceName = "FirebirdServerDefaultInstance";
        private const string ServerGuardianServiceName = "FirebirdGuardianDefaultInstance";
        /// <summary>
        /// Parsed form of the current connection string. The ConnectionString setter rebuilds it,
        /// and Backup reads InitialCatalog from it as the file to back up.
        /// </summary>
        private FbConnectionStringBuilderEx connectionStringBuilder;
        public SqlAdapterFirebird(string connectionString) : base(connectionString)
        {
            this.connectionStringBuilder = new FbConnectionStringBuilderEx(connectionString);
        }

        public override string ConnectionString
        {
            get
            {
                return base.ConnectionString;
            }
            set
            {
                base.ConnectionString = value;
                // Reparsed on every assignment so the cached builder and the base's connection
                // string always describe the same database.
                connectionStringBuilder = new FbConnectionStringBuilderEx(value);
            }
        }

        public override bool SupportChangePath
        {
            get {
                return true;
            }
        }

        public override bool SupportBackup
        {
            get {
                // Backup and restore both depend on finding the server service, because gbak.exe
                // is looked up in that service's executable folder. Each read of these properties
                // scans the machine's services again.
                return !string.IsNullOrEmpty(GetServerPath());
            }
        }

        public override bool SupportRestore
        {
            get {
                return !string.IsNullOrEmpty(GetServerPath());
            }
        }

        public override bool IsThreadSafe
        {
            get
            {
                return false;
            }
        }

        #region Migrate
        /// <summary>
        /// Maps the SQL Server type name kept in the column's DBType extended property. nvarchar
        /// with a length of 1 to 4000 becomes VARCHAR(n) CHARACTER SET UTF8, and varchar with 1 to
        /// 8000 becomes VARCHAR(n). Zero, negative or larger lengths become text blobs. For
        /// example, nvarchar with MaxLength 50 gives VARCHAR(50) CHARACTER SET UTF8, and MaxLength
        /// -1 gives BLOB SUB_TYPE TEXT. An unlisted or missing type name returns an empty string,
        /// which leaves only the name in the column definition.
        /// </summary>
        protected string GetFBDataType(DataColumn dataColumn)
        {
            string fbDataType = string.Empty;
            switch ((string)dataColumn.ExtendedProperties[SqlDataColumnProperty.DBType]) {
                case "int":
                    fbDataType = "INTEGER";
                    break;
                case "bigint":
                    fbDataType = "BIGINT";
                    break;
                case "nvarchar":
                    fbDataType = dataColumn.MaxLength > 0 && dataColumn.MaxLength <= 4000 ? string.Format("VARCHAR({0}) CHARACTER SET UTF8", dataColumn.MaxLength) : "BLOB SUB_TYPE TEXT";
                    break;
                case "varchar":
                    fbDataType = dataColumn.MaxLength > 0 && dataColumn.MaxLength <= 8000 ? string.Format("VARCHAR({0})", dataColumn.MaxLength) : "BLOB SUB_TYPE TEXT";
                    break;
                case "bit":
                    // bit is stored as SMALLINT, matching GetFbDbType, which sends Boolean
                    // parameters as SmallInt.
                    fbDataType = "SMALLINT";
                    break;
                case "datetime":
                    fbDataType = "TIMESTAMP";
                    break;
                case "float":
                    fbDataType = "DOUBLE PRECISION";
                    break;
                case "xml":
                    fbDataType = "BLOB SUB_TYPE TEXT";
                    break;
                case "smallint":
                    fbDataType = "SMALLINT";
                    break;
            }
            return fbDataType;
        }

        /// <summary>
        /// Translates a DataTable foreign key rule into Firebird's ON UPDATE or ON DELETE keyword.
        /// Any value not listed returns an empty string.
        /// </summary>
        protected string GetRuleName(Rule rule)
        {
            switch (rule) {
                case Rule.None:
                    return "NO ACTION";
                case Rule.Cascade:
                    return "CASCADE";
                case Rule.SetDefault:
                    return "SET DEFAULT";
                case Rule.SetNull:
                    return "SET NULL";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds one column clause of the form name, type, optional default and optional "not
        /// null". For example, a non-nullable bit column with default true gives "\"Flag\" SMALLINT
        /// default 1 not null".
        /// </summary>
        protected string GetColumnDefinition(DataTable table, DataColumn column)
        {
            string result = string.Empty;
            result = string.Format("{0} {1}", ColumnName(column.ColumnName), GetFBDataType(column));

            if (column.DefaultValue != DBNull.Value) {
                if (column.DataType == typeof(bool)) {
                    // Booleans are stored as SMALLINT, so their default is written as 0 or 1
                    // rather than True or False.
                    result += string.Format(" default {0}", Convert.ToInt32(column.DefaultValue));
                }
                else {
                    // Other defaults are inserted as their plain string text, without quoting.
                    result += string.Format(" default {0}", column.DefaultValue);
                }
            }
            else if (column.ExtendedProperties[SqlDataColumnProperty.Default] != null) {
                // Used only when the DataColumn has no default of its own. The property holds the
                // parsed SQL Server default text: only the exact string GetDate is turned into
                // CURRENT_TIMESTAMP, and anything else is copied unchanged.
                result += string.Format(" default {0}", (string)column.ExtendedProperties[SqlDataColumnProperty.Default] == "GetDate" ? "CURRENT_TIMESTAMP" : (string)column.ExtendedProperties[SqlDataColumnProperty.Default]);
            }

            if (!column.AllowDBNull) {
                result += " not null";
            }

            return result;
        }

        /// <summary>
        /// Produces statement text, one list entry per line, for each table in the sorted
        /// dictionary's key order. Each statement is followed by an empty string entry as a
        /// separator. A full table becomes "create table \"T\" (", then each column definition
        /// ending in a comma, then the last definition ending in ");". Log tables that are excluded
        /// instead get only ALTER TABLE ADD statements.
        /// </summary>
        protected List<string> GenerateCreateTables(SortedDictionary<string, DataTable> dicDataTables, bool withLogTables)
        {
            List<string> commands = new List<string>();
            string command;
            EntitySchema entitySchema;
            DataColumn dataColumn;
            int index;
            DataColumn column;

            foreach (DataTable table in dicDataTables.Values) {
                command = string.Empty;
                // The entity schema is used without a null check, so every parsed table name must
                // resolve to an entity.
                entitySchema = TeldaliaSchema.GetEntitySchemaByTableName(table.TableName);
                // For supported log tables, when withLogTables is false, no CREATE TABLE is
                // written. Only their columns flagged unsupported are added, one ALTER TABLE each.
                if (!withLogTables && entitySchema.IsLogTable && !entitySchema.IsUnsupported) {
                    foreach (ColumnSchema colSchema in entitySchema.ColumnSchemas) {
                        if (colSchema.IsUnsupported) {
                            dataColumn = table.Columns[colSchema.ColumnName];
                            command = string.Format("alter table {0} add ", TableName(table.TableName));
                            command += GetColumnDefinition(table, dataColumn) + ";";
                            commands.Add(command);
                            commands.Add(string.Empty);
                        }
                    }
                }
                else {
                    commands.Add(string.Format("create table {0} (", TableName(table.TableName)));
                    for (index = 0; index < table.Columns.Count; index++) {
                        column = table.Columns[index];

                        // A definition is emitted only when the next column starts, with a comma
                        // appended. The last definition therefore stays in command and is closed
                        // with ");" after the loop. A table with no columns yields just ");".
                        if (index > 0) {
                            command += ",";
                            commands.Add(command);
                        }
                        command = GetColumnDefinition(table, column);
                    }

                    command += ");";
                    commands.Add(command);
                    commands.Add(string.Empty);
                }
            }
            return commands;
        }

        /// <summary>
        /// Emits an ascending single-column index for each column that carries an IndexName
        /// extended property. The index name is IDX_ plus a GenerateId value, not the parsed index
        /// name. Entity columns missing from the DataTable are skipped, because the
        /// DataColumnCollection string indexer returns null for unknown names.
        /// </summary>
        protected List<string> GenerateCreateIndexs(SortedDictionary<string, DataTable> dicDataTables, bool withLogTables)
        {
            List<string> commands = new List<string>();
            EntitySchema entitySchema;
            DataColumn dataColumn;

            foreach (DataTable table in dicDataTables.Values) {
                entitySchema = TeldaliaSchema.GetEntitySchemaByTableName(table.TableName);
                foreach (ColumnSchema colSchema in entitySchema.ColumnSchemas) {
                    dataColumn = table.Columns[colSchema.ColumnName];
                    if (dataColumn != null) {
                        if (dataColumn.ExtendedProperties.ContainsKey(SqlDataColumnProperty.IndexName)) {
                            // Uses the same filter as GenerateCreateTables. For excluded supported
                            // log tables, only columns flagged unsupported get indexes, which are
                            // the columns that the ALTER TABLE statements added.
                            if (withLogTables || !entitySchema.IsLogTable || entitySchema.IsUnsupported || colSchema.IsUnsupported) {
                                commands.Add(string.Format("create asc index IDX_{0} on {1} ({2});", GenerateId(), TableName(table.TableName), ColumnName(dataColumn.ColumnName)));
                                commands.Add(string.Empty);
                            }
                        }
                    }
                }
            }
            return commands;
        }

        /// <summary>
        /// Writes each ForeignKeyConstraint as a three-line ALTER TABLE ... ADD CONSTRAINT
        /// FK_&lt;id&gt; ... REFERENCES statement, with the update and delete rules from
        /// GetRuleName. Only the first column on each side of the key is written.
        /// </summary>
        protected List<string> GenerateFKConstraints(SortedDictionary<string, DataTable> dicDataTables)
        {
            List<string> commands = new List<string>();
            ForeignKeyConstraint fk;
            foreach (DataTable table in dicDataTables.Values) {
                foreach (Constraint constraint in table.Constraints) {
                    fk = constraint as ForeignKeyConstraint;
                    if (fk != null) {
                        commands.Add(string.Format("alter table {0}", TableName(table.TableName)));
                        commands.Add(string.Format("add constraint FK_{0} foreign key ({1})", GenerateId(), ColumnName(fk.Columns[0].ColumnName)));
                        commands.Add(string.Format("references {0} ({1}) on update {2} on delete {3};", TableName(fk.RelatedTable.TableName), ColumnName(fk.RelatedColumns[0].ColumnName), GetRuleName(fk.UpdateRule), GetRuleName(fk.DeleteRule)));
                        commands.Add(string.Empty);
                    }
                }
            }
            return commands;
        }
        #endregion
        #region Insert
        protected override void PopulateInsertCommands()
        {
            // Cleared first so a repeated call rebuilds the set instead of adding a second command
            // for the same entity type.
            this.insertCommands.Clear();
            EntitySchema entitySchema;
            DbCommand dbCommand;
            foreach (string entityName in TeldaliaSchema.EntitySchemas.Keys) {
                entitySchema = TeldaliaSchema.EntitySchemas[entityName];
                dbCommand = CreateInsertCommand(entitySchema, true, true);
                this.insertCommands.Add(entitySchema.EntityType, dbCommand);
            }
        }

        /// <summary>
        /// Chooses the Firebird parameter type from the CLR type of a column. Enums travel as
        /// Integer, and Boolean travels as SmallInt to match the SMALLINT columns. Any other type,
        /// such as decimal or Guid, throws, so CreateDbParameter(string, ColumnSchema) fails for
        /// it.
        /// </summary>
        protected FbDbType GetFbDbType(Type columnType)
        {
            if (columnType.IsEnum || columnType == typeof(Int32)) {
                return FbDbType.Integer;
            }
            if (columnType == typeof(String)) {
                return FbDbType.Text;
            }
            if (columnType == typeof(Boolean)) {
                return FbDbType.SmallInt;
            }
            if (columnType == typeof(DateTime)) {
                return FbDbType.TimeStamp;
            }
            if (columnType == typeof(Double)) {
                return FbDbType.Double;
            }
            if (columnType == typeof(Int64)) {
                return FbDbType.BigInt;
            }
            throw new Exception(string.Format("Can't convert '{0}' column type to FbDbType.", columnType.Name));
        }
        #endregion

        /// <summary>
        /// No factory is supplied. The overrides below create connections, commands and parameters
        /// directly.
        /// </summary>
        protected override System.Data.Common.DbProviderFactory GetProviderFactory()
        {
            return null;
        }

        #region GetFilteredQuery
        /// <summary>
        /// pageIndex is 1-based: pageIndex 3 with pageSize 20 gives FIRST 20 SKIP 40. whereClause
        /// is placed right after the table name as given, so it must carry its own WHERE keyword or
        /// be empty.
        /// </summary>
        protected override string GetFilteredEntitiesQuery(string tableName, string whereClause, string sortFieldName, string sortDirSQL, int pageIndex, int pageSize)
        {
            return string.Format("SELECT FIRST {0} SKIP {1} * FROM {2} {3} ORDER BY {4} {5}", pageSize, (pageIndex - 1) * pageSize, TableName(tableName), whereClause, ColumnName(tableName, sortFieldName), sortDirSQL);
        }

        protected override string GetFilteredEntitiesQuery(string tableName, string joinTable, string localField, string foreignField, string whereClause, string sortFieldName, string sortDirSQL, int pageIndex, int pageSize)
        {
            // Selects only the joined table's columns ({2}.*), joining on tableName.localField =
            // joinTable.foreignField. The sort column is resolved against tableName.
            return string.Format("SELECT FIRST {0} SKIP {1} {2}.* FROM {3} INNER JOIN {2} ON {4} = {5} {6} ORDER BY {7} {8}", pageSize, (pageIndex - 1) * pageSize, TableName(joinTable), TableName(tableName), ColumnName(tableName, localField), ColumnName(joinTable, foreignField), whereClause, ColumnName(tableName, sortFieldName), sortDirSQL);
        }
        #endregion

        /// <summary>
        /// Returns the ImagePath of the service named ServerServiceName, or an empty string when no
        /// service has that name. Backup and Restore take the directory of this path to find
        /// gbak.exe.
        /// </summary>
        protected string GetServerPath()
        {
            foreach (ServiceController sc in ServiceController.GetServices()) {
                if (sc.ServiceName == ServerServiceName) {
                    return sc.ImagePath;
                }
            }
            return string.Empty;
        }

        #region Overrides
        public override string GetProviderInvariantName()
        {
            return "FirebirdSql.Data.FirebirdClient";
        }

        public override string TableName(string tableName)
        {
            // Double quotes make the identifier exact-case in Firebird, so "Users" matches only a
            // table created with that same casing. ColumnName, ViewName and ConstraintName quote
            // names the same way.
            return "\"" + tableName + "\"";
        }

        public override string ColumnName(string columnName)
        {
            return "\"" + columnName + "\"";
        }

        public override string ViewName(string viewName)
        {
            return "\"" + viewName + "\"";
        }

        public override string ConstraintName(string constraintName)
        {
            return "\"" + constraintName + "\"";
        }

        public override string GetTopClauseName()
        {
            // Firebird uses FIRST where SQL Server uses TOP, so the base class uses this keyword
            // when it builds limited selects.
            return "first";
        }

        public override DbConnection CreateDbConnection(string connectionString)
        {
            return new FbConnection(connectionString);
        }

        public override DbCommand CreateDbCommand()
        {
            // Commands are FbCommandEx instances. CloneDbCommand copies only this type.
            return new FbCommandEx();
        }

        public override DbCommand CreateDbCommand(string cmdText, DbConnection connection, DbTransaction transaction)
        {
            // The "as" casts turn a connection or transaction from another provider into null
            // rather than throwing.
            return new FbCommandEx(cmdText, connection as FbConnection, transaction as FbTransaction);
        }

        /// <summary>
        /// Returns null for anything that is not an FbCommandEx. Otherwise it copies every public
        /// property of the source's runtime type that can be both read and written onto a new
        /// FbCommandEx. Parameters has no setter, so the reflection loop skips it and the
        /// parameters are handled in their own loop.
        /// </summary>
        public override DbCommand CloneDbCommand(DbCommand command)
        {
            FbCommandEx fbCmd = command as FbCommandEx;
            if (fbCmd == null) {
                return null;
            }
            Type cmdType = fbCmd.GetType();
            FbCommandEx newfbCmd = new FbCommandEx();

            PropertyInfo[] pis = cmdType.GetProperties();
            foreach (PropertyInfo pi in pis) {
                if (pi.CanRead && pi.CanWrite) {
                    pi.SetValue(newfbCmd, pi.GetValue(fbCmd, null), null);
                }
            }
            foreach (FbParameter param in fbCmd.Parameters) {
                // Copies of the parameter objects are added, so the two commands do not share them.
                newfbCmd.Parameters.Add((FbParameter)((ICloneable)param).Clone());
            }
            return newfbCmd;
        }

        public override DbParameter CreateDbParameter(string paramName, ColumnSchema columnSchema)
        {
            // The parameter type comes from GetFbDbType, so an unmapped column type throws here.
            return new FbParameter(paramName, GetFbDbType(columnSchema.ColumnType));
        }

        public override DbParameter CreateDbParameter(string paramName, object value)
        {
            // The provider infers the parameter type from the value.
            return new FbParameter(paramName, value);
        }

        public override bool CheckConnectionLost(Exception ex)
        {
            // SQLSTATE class 08 is the SQL standard's connection exception class. Any FbException
            // in that class counts as a lost connection, and every other exception does not.
            return ex is FbException && ((FbException)ex).SQLSTATE.StartsWith("08");
        }

        public override bool CanAccessDatabase()
        {
            return base.CanAccessDatabase();
        }

        public override string[] MigrateDDLFromMSSQL(string[] ddl, bool withLogTables)
        {
            SortedDictionary<string, DataTable> dicDataTables = MSSqlDDLParser.Parse(ddl);
            List<string> lstCommands = new List<string>();
            lstCommands.AddRange(GenerateCreateTables(dicDataTables, withLogTables));
            lstCommands.AddRange(GenerateCreateIndexs(dicDataTables, withLogTables));
            return lstCommands.ToArray();
        }

        /// <summary>
        /// Only DELETE and INSERT commands are converted. Commands of any other type produce no
        /// output.
        /// </summary>
        public override string[] MigrateSqlFromMSSQL(string[] sql)
        {
            MSSqlCommandParser parser = new MSSqlCommandParser(this, sql);
            List<string> lstCommands = new List<string>();
            SqlDeleteCommandInfo deleteCommandInfo;
            string command;
            SqlInsertCommandInfo insertCommandInfo;
            foreach (SqlCommandInfo commandInfo in parser.Commands) {
                switch (commandInfo.CommandType) {
                    case SqlCommandType.Delete:
                        deleteCommandInfo = commandInfo as SqlDeleteCommandInfo;
                        command = string.Format("DELETE FROM {0}", TableName(deleteCommandInfo.TableSource));
                        if (deleteCommandInfo.WhereClauses.Count > 0) {
                            command += " WHERE";
                            foreach (SqlDeleteCommandInfo.WhereClause whereClause in deleteCommandInfo.WhereClauses) {
                                // Clauses are joined in order, with operator and value copied
                                // verbatim and any logic operator placed after its clause. For
                                // example, the clauses (ID, =, 5, AND) and (Name, =, 'x', empty)
                                // give "WHERE <ID> = 5 AND <Name> = 'x'".
                                command += string.Format(" {0} {1} {2}", ColumnName(deleteCommandInfo.TableSource, whereClause.Column), whereClause.Operator, whereClause.Value);
                                if (!string.IsNullOrEmpty(whereClause.LogicOperator)) {
                                    command += string.Format(" {0}", whereClause.LogicOperator);
                                }
                            }
                        }
                        command += ";";
                        lstCommands.Add(command);
                        break;
                    case SqlCommandType.Insert:
                        insertCommandInfo = commandInfo as SqlInsertCommandInfo;
                        // The column list and the value list are built in two separate loops. Each
                        // value is copied as an already-formatted SQL literal.
                        command = string.Format("INSERT INTO {0} (", TableName(insertCommandInfo.TargetName));
                        for (int index = 0; index < insertCommandInfo.Columns.Count; index ++) {
                            if (index > 0) {
                                command += ", ";
                            }

                            command += string.Format("{0}", ColumnName(insertCommandInfo.TargetName, insertCommandInfo.Columns[index]));
                        }

                        command += ") VALUES (";

                        for (int index = 0; index < insertCommandInfo.Values.Count; index ++) {
                            if (index > 0) {
                                command += ", ";
                            }

                            command += insertCommandInfo.Values[index];
                        }
                        command += ");";
                        lstCommands.Add(command);
                        break;
                }
            }
            return lstCommands.ToArray();
        }

        public override string GetSqlStringValue(string value)
        {
            // Single quotes are doubled, so it's becomes 'it''s'. A null value formats as an empty
            // quoted string, ''.
            return string.Format("'{0}'", value == null ? value : value.Replace("'", "''"));
        }

        /// <summary>
        /// Rebuilds the cached schema from a new connection. It loads base tables with their
        /// columns, foreign key names per table, procedures, non-system functions, and views with
        /// their columns. Any exception is logged, and the cache and the return value both become
        /// null.
        /// </summary>
        protected override DbSchemaEx LoadDBSchema()
        {
            // Replaced before loading, so a failed load leaves no earlier schema behind for
            // GetRemoveAllCodesCommand.
            this.dbSchemaEx = new DbSchemaEx();
            DbConnection conn = CreateDbConnection(this.ConnectionString);
            try {
                conn.Open();
                try {
                    // The fourth restriction filters by table type, so only base tables of type
                    // TABLE are returned and views are read separately below.
                    DataTable dataSchema = conn.GetSchema("Tables", new string[4] { null, null, null, "TABLE" });
                    DataColumn tableNameCol = dataSchema.Columns["TABLE_NAME"];
                    foreach (DataRow dataRow in dataSchema.Rows) {
                        string tableName = dataRow[tableNameCol].ToString();
                        TableSchema tableSchema = new TableSchema();
                        tableSchema.Name = tableName;
                        DataTable columnsSchema = conn.GetSchema("Columns", new string[4] { null, null, tableName, null });
                        foreach (DataRow colRow in columnsSchema.Rows) {
                            string columnName = colRow["COLUMN_NAME"].ToString();
                            DbColumnSchema columnSchema = new DbColumnSchema();
                            columnSchema.ColumnName = columnName;
                            // No identity detection is done: every table column is recorded as a
                            // valid non-identity column.
                            columnSchema.IsValidIdentity =true;
                            columnSchema.IsIdentity = false;
                            tableSchema.Columns.Add(columnName, columnSchema);
                        }
                        this.dbSchemaEx.Tables.Add(tableName, tableSchema);
                    }

                    dataSchema = conn.GetSchema("ForeignKeys");
                    foreach (DataRow dataRow in dataSchema.Rows) {
                        string tableName = dataRow["TABLE_NAME"].ToString();
                        string constraintName = dataRow["CONSTRAINT_NAME"].ToString();
                        ConstraintSchema constraintSchema = new ConstraintSchema();
                        constraintSchema.Name = constraintName;
                        // Each foreign key is attached to its table by TABLE_NAME. That name must
                        // be one of the tables loaded above, or the lookup throws and the whole
                        // load ends in the catch.
                        this.dbSchemaEx.Tables[tableName].Constraints.Add(constraintSchema);
                    }

                    dataSchema = conn.GetSchema("Procedures");
                    foreach (DataRow dataRow in dataSchema.Rows) {
                        string procedureName = dataRow["PROCEDURE_NAME"].ToString();
                        StoredProcedureSchema procedureSchema = new StoredProcedureSchema();
                        procedureSchema.Name = procedureName;
                        this.dbSchemaEx.StoredProcedures.Add(procedureSchema);
                    }

                    dataSchema = conn.GetSchema("Functions");
                    foreach (DataRow dataRow in dataSchema.Rows) {
                        // Functions with IS_SYSTEM_FUNCTION above zero are skipped, so only these
                        // user functions reach the drop script.
                        if (Convert.ToInt32(dataRow["IS_SYSTEM_FUNCTION"]) <= 0) {
                            string functionName = dataRow["FUNCTION_NAME"].ToString();
                            FunctionSchema functionSchema = new FunctionSchema();
                            functionSchema.Name = functionName;
                            this.dbSchemaEx.Functions.Add(functionSchema);
                        }
                    }

                    dataSchema = conn.GetSchema("Views");
                    foreach (DataRow dataRow in dataSchema.Rows) {
                        string viewName = dataRow["VIEW_NAME"].ToString();
                        ViewSchema viewSchema = new ViewSchema();
                        viewSchema.Name = viewName;
                        DataTable columnsSchema = conn.GetSchema("Columns", new string[4] { null, null, viewName, null });
                        foreach (DataRow colRow in columnsSchema.Rows) {
                            string columnName = colRow["COLUMN_NAME"].ToString();
                            DbColumnSchema columnSchema = new DbColumnSchema();
                            columnSchema.ColumnName = columnName;
                            viewSchema.Columns.Add(columnName, columnSchema);
                        }
                        this.dbSchemaEx.Views.Add(viewSchema);
                    }
                }
                finally {
                    // Closed in finally so the connection is released even when a schema query
                    // throws.
                    conn.Close();
                }
            }
            catch (Exception ex) {
                LogWriter.WriteLogEntry(ex);
                this.dbSchemaEx = null;
            }
            return this.dbSchemaEx;
        }

        /// <summary>
        /// Normalizes a value before it is written to a column. null becomes DBNull. For columns
        /// ending in ID, int values below 1 become DBNull, so 0 becomes DBNull and 7 is unchanged.
        /// Time-only values are moved onto the code's base date. Date-time columns turn DBNull or
        /// DateTime.MinValue into DBNull when nulls are allowed, and into MinValue otherwise.
        /// </summary>
        public override object GetColumnValue(ColumnSchema col, object value)
        {
            if (value == null) {
                value = DBNull.Value;
            }
            if (col.ColumnName.EndsWith("ID")) {
                if (value is int && (int)value < 1) {
                    value = DBNull.Value;
                }
            }
            // converting time
            if (col.Attributes.IsTimeOnly) {
                if (value != DBNull.Value && (DateTime)value != DateTime.MinValue) {
                    DateTime sqliteBaseDate = new DateTime(1900, 1, 1);
                    // Only the time of day is kept: any date at 14:30 becomes the base date at
                    // 14:30. DateTime.MinValue is left as it is, so the date-time rule below can
                    // still treat it as empty.
                    value = sqliteBaseDate.AddTicks(((DateTime)value).TimeOfDay.Ticks);
                }
            }
            if (col.IsDateTime) {
                if (value == DBNull.Value || (DateTime)value == DateTime.MinValue) {
                    if (col.Attributes.AllowNull) {
                        value = DBNull.Value;
                    }
                    else {
                        value = DateTime.MinValue;
                    }
                }
            }
            return value;
        }
        #endregion

        #region Additional Methods
        /// <summary>
        /// Fills a missing user or password from the connection string and throws only when both
        /// are still empty. It returns false when the name does not match letters, digits,
        /// underscore or dollar, for example a name with a space or an empty name. A matching name
        /// is created either through gsec or through a CREATE USER statement.
        /// </summary>
        public override bool CreateUser(string connectionString, string newUser, string password)
        {
            FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder connectionStringBuilder = new FirebirdSql.Data.FirebirdClient.FbConnectionStringBuilder(connectionString);
            if (string.IsNullOrEmpty(newUser)) {
                newUser = connectionStringBuilder.UserID;
            }
            if (string.IsNullOrEmpty(password)) {
                password = connectionStringBuilder.Password;
            }
            if (string.IsNullOrEmpty(newUser) && string.IsNullOrEmpty(password)) {
                throw new Exception("Can't create user because of user information is empty.");
            }
            if (!Regex.IsMatch(newUser ?? string.Empty, @"^[A-Za-z0-9_$]+$")) {
                return false;
            }
            // When the new user is the same as the user in the connection string, that user may
            // not be able to log in yet, so the command-line tool is run with the built-in admin
            // account instead of SQL. Its password is the FirebirdAdminPassword setting, masterkey
            // when that is not set.
            if (string.Equals(connectionStringBuilder.UserID, newUser, StringComparison.OrdinalIgnoreCase)) {
                string adminPassword = GlobalProperties.GetApplicationSettingByName("FirebirdAdminPassword");
                string programFilesPath = string.Empty;
                // A 64-bit process, or a 32-bit process on 64-bit Windows where
                // PROCESSOR_ARCHITEW6432 is set, uses the ProgramFiles(x86) folder. So gsec is
                // always looked for under the 32-bit Program Files folder when that folder exists.
                if (8 == IntPtr.Size || (!String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))) {
                    programFilesPath = Environment.GetEnvironmentVariable("ProgramFiles(x86)");
                }
                else {
                    programFilesPath = Environment.GetEnvironmentVariable("ProgramFiles");
                }

                using (Process proc = new Process()) {
                proc.StartInfo.FileName = Path.Combine(programFilesPath, @"Firebird\Firebird_2_5\bin\gsec.exe");
                // Double quotes inside the passwords are escaped with a backslash, so a"b is
                // passed as "a\"b". The user name is left unquoted because the pattern check above
                // allows no spaces or quotes.
                proc.StartInfo.Arguments = string.Format("-user sysdba -pass \"{0}\" -add {1} -pw \"{2}\" -admin yes", (string.IsNullOrEmpty(adminPassword) ? "masterkey" : adminPassword).Replace("\"", "\\\""), newUser, (password ?? string.Empty).Replace("\"", "\\\""));
                proc.StartInfo.UseShellExecute = true;
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                proc.Start();
                // The wait has no upper bound: it loops in one-second steps, refreshing the
                // process information, until the process exits.
                do {
                    if (!proc.HasExited) {
                        proc.Refresh();
                    }
                } while (!proc.WaitForExit(1000));
                // Only exit code 15 is reported as false. Any other exit code falls through to
                // true.
                if (proc.ExitCode == 15) {
                    return false;
                }
                }
            }
            else {
                using (DbConnection conn = CreateDbConnection(connectionString))
                {
                    conn.Open();
                    // Runs as the connection string's user. Quotes in the password are doubled for
                    // the SQL literal, and the user name is inserted unquoted after the pattern
                    // check.
                    DbCommand cmd = CreateDbCommand(string.Format("CREATE USER {0} PASSWORD '{1}' GRANT ADMIN ROLE", newUser, (password ?? string.Empty).Replace("'", "''")), conn);
                    cmd.ExecuteNonQuery();
                }
            }
            return true;
        }

        /// <summary>
        /// When there is no DataSource or it is a local address, only the file system is checked,
        /// Database first and then InitialCatalog, and no connection is opened. For a remote
        /// server, a successful Open means the database exists, and any exception counts as false.
        /// </summary>
        public override bool ExistDatabase(string connectionString)
        {
            FbConnectionStringBuilderEx connectionStringBuilder = new FbConnectionStringBuilderEx(connectionString);
            if (string.IsNullOrEmpty(connectionStringBuilder.DataSource)
                || NetUtilities.IsLocalAddress(connectionStringBuilder.DataSource)) {
                if (!string.IsNullOrEmpty(connectionStringBuilder.Database) && File.Exists(connectionStringBuilder.Database)) {
                    return true;
                }
                if (!string.IsNullOrEmpty(connectionStringBuilder.InitialCatalog) && File.Exists(connectionStringBuilder.InitialCatalog)) {
                    return true;
                }
            }
            else {
                try {
                    using (DbConnection conn = CreateDbConnection(connectionString))
                    {
                        conn.Open();
                    }
                    return true;
                }
                catch (Exception ) {
                }
            }
            return false;
        }

        public override bool CreateDatabase(string connectionString)
        {
            if (ExistDatabase(connectionString)) {
                return true;
            }
            // Creation failures surface as exceptions, not as a false result.
            FbConnection.CreateDatabase(connectionString);
            return true;
        }

        public override void DropDatabase(string connectionString)
        {
            FbConnection.DropDatabase(connectionString);
        }

        public override DbCommand GetIdentityInsertCommand(string tableName, bool allow)
        {
            //not support
            return null;
        }

        public override DbCommand GetEnableConstraintCommand(string tableName, string constraintName, bool enable)
        {
            //not support
            return null;
        }

        public override DbCommand GetEnableAllConstraintsCommand(bool enable)
        {
            //not support
            return null;
        }

        /// <summary>
        /// Stops every service named ServerGuardianServiceName and copies the database file to
        /// targetPath unless onlyPath is set. It then points InitialCatalog at targetPath and
        /// restarts the stopped services. It returns the rewritten connection string, or an empty
        /// string if the copy or the path change threw. With onlyPath set, the services are still
        /// stopped and restarted, but only the path changes.
        /// </summary>
        public override string ChangePath(string connectionString, string targetPath, bool onlyPath)
        {
            bool isCopy = false;
            // The matches are collected first so that exactly the stopped services are restarted
            // afterwards.
            List<ServiceController> serviceControllers = new List<ServiceController>();
            foreach (ServiceController sc in ServiceController.GetServices()) {
                if (sc.ServiceName == ServerGuardianServiceName) {
                    serviceControllers.Add(sc);
                }
            }
            foreach (ServiceController sc in serviceControllers) {
                Utilities.StopServiceCore(sc);
            }

            FbConnectionStringBuilderEx connectionStringBuilder = new FbConnectionStringBuilderEx(connectionString);
            string srcPath = connectionStringBuilder.InitialCatalog;
            try {
                if (!onlyPath) {
                    if (File.Exists(targetPath)) {
                        File.Delete(targetPath);
                    }
                    File.Copy(srcPath, targetPath, true);
                }
                connectionStringBuilder.InitialCatalog = targetPath;
                isCopy = true;
            }
            catch (Exception ex) {
                LogWriter.ErrorWrite(GetType(), "Error raised while copy database file to {0}. the error is {1}", targetPath, ex);
            }
            // Restart happens whether or not the copy succeeded, because the catch only logs.
            foreach (ServiceController sc in serviceControllers) {
                Utilities.StartServiceCore(sc);
            }

            if (!isCopy) {
                return string.Empty;
            }
            return connectionStringBuilder.ConnectionString;
        }

        public override string GetDBPath(string connectionString)
        {
            FbConnectionStringBuilderEx connectionStringBuilder = new FbConnectionStringBuilderEx(connectionString);
            return connectionStringBuilder.InitialCatalog;
        }

        /// <summary>
        /// Runs gbak.exe from the server's folder to back up the database file named by the cached
        /// builder's InitialCatalog. It waits for the process to exit, with no time limit. Success
        /// means targetPath exists afterwards, and the exit code is not read. Any exception is
        /// logged and gives false.
        /// </summary>
        public override bool Backup(string targetPath)
        {
            bool result = false;
            try {
                string serverPath = GetServerPath();
                if (string.IsNullOrEmpty(serverPath)) {
                    LogWriter.ErrorWrite(GetType(), "FBServer not found.");
                }
                else {
                    string backupExePath = Path.Combine(Path.GetDirectoryName(serverPath), "gbak.exe");
                    if (!File.Exists(backupExePath)) {
                        LogWriter.ErrorWrite(GetType(), "Can't found backup utility ({0}).", backupExePath);
                    }
                    else {
                        // The old target is removed first, so the File.Exists check afterwards
                        // reflects only this run's output.
                        if (File.Exists(targetPath)) {
                            File.Delete(targetPath);
                        }
                        using (Process proc = new Process()) {
                        proc.StartInfo.FileName = backupExePath;
                        proc.StartInfo.Arguments = string.Format("-backup \"{0}\" \"{1}\" -user teldalia -password PASSWORD_PLACEHOLDER", connectionStringBuilder.InitialCatalog, targetPath);
                        proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        proc.StartInfo.UseShellExecute = true;
                        proc.Start();
                        proc.WaitForExit();
                        result = File.Exists(targetPath);
                        }
                    }
                }
            }
            catch (Exception ex) {
                LogWriter.ErrorWrite(GetType(), "Error raised while backup database file to {0}. the error is {1}", targetPath, ex);
            }
            return result;
        }

        /// <summary>
        /// Runs gbak.exe with -replace to overwrite the database at the connection string's
        /// InitialCatalog with the contents of filePath. Success means gbak wrote nothing to
        /// standard error, and the exit code is not read. A missing server or tool, and any
        /// exception, are logged and give false.
        /// </summary>
        public override bool Restore(string connectionString, string filePath)
        {
            bool result = false;
            try {
                string serverPath = GetServerPath();
                if (string.IsNullOrEmpty(serverPath)) {
                    LogWriter.ErrorWrite(GetType(), "FBServer not found.");
                }
                else {
                    string backupExePath = Path.Combine(Path.GetDirectoryName(serverPath), "gbak.exe");
                    if (!File.Exists(backupExePath)) {
                        LogWriter.ErrorWrite(GetType(), "Can't found backup utility ({0}).", backupExePath);
                    }
                    else {
                        FbConnectionStringBuilderEx connectionStringBuilder = new FbConnectionStringBuilderEx(connectionString);
                        using (Process proc = new Process()) {
                        // Standard output is redirected and read in the background, where it is
                        // discarded.
                        proc.StartInfo.RedirectStandardOutput = true;
                        proc.StartInfo.RedirectStandardError = true;
                        proc.StartInfo.FileName = backupExePath;
                        proc.StartInfo.Arguments = string.Format("-replace \"{0}\" \"{1}\" -user teldalia -password PASSWORD_PLACEHOLDER", filePath, connectionStringBuilder.InitialCatalog);
                        proc.StartInfo.CreateNoWindow = true;
                        proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        // Stream redirection requires UseShellExecute to be false.
                        proc.StartInfo.UseShellExecute = false;
                        proc.Start();
                        // Standard output is drained in the background while standard error is
                        // read synchronously, so that neither pipe fills up and blocks the tool.
                        proc.BeginOutputReadLine();
                        // Standard error is read until the tool closes it. Any text on
                        // standard error counts as failure.
                        string error = proc.StandardError.ReadToEnd();
                        proc.WaitForExit();
                        result = string.IsNullOrEmpty(error);
                        if (!result) {
                            LogWriter.ErrorWrite(GetType(), "Error raised while restore database from {0}. the error message is {1}", filePath, error);
                        }
                        }
                    }
                }
            }
            catch (Exception ex) {
                LogWriter.ErrorWrite(GetType(), "Error raised while restore database from {0}. the error is {1}", filePath, ex);
            }
            return result;
        }

        /// <summary>
        /// Builds one multi-statement script from the schema cached by LoadDBSchema. It drops
        /// procedures, then external functions, then views. It returns null when there is nothing
        /// to drop, or on any error, including a cache that was never loaded or failed to load.
        /// </summary>
        public override DbCommand GetRemoveAllCodesCommand(DbConnection connection)
        {
            DbCommand cmd = null;
            try {
                StringBuilder sbSql = new StringBuilder();

                foreach (StoredProcedureSchema sp in this.dbSchemaEx.StoredProcedures) {
                    sbSql.AppendLine(string.Format("DROP PROCEDURE {0};", sp.Name));
                }

                foreach (FunctionSchema func in this.dbSchemaEx.Functions) {
                    sbSql.AppendLine(string.Format("DROP EXTERNAL FUNCTION {0};", func.Name));
                }

                // Views start in schema order and are then reordered by the system-table query
                // below.
                List<string> viewNames = new List<string>();
                foreach (ViewSchema view in this.dbSchemaEx.Views) {
                    viewNames.Add(view.Name);
                }

                using (ISelectQueryBuilder builder = CreateSelectQueryBuilder())
                {
                    builder.Distinct = true;
                    // RDB$VIEW_RELATIONS lists the relations that each view reads from. Names come
                    // back as padded CHAR values, which is why they are trimmed below.
                    builder.AddColumns(new SqlLiteral("RDB$VIEW_RELATIONS.RDB$RELATION_NAME"));
                    builder.AddColumns(new SqlLiteral("RDB$VIEW_RELATIONS.RDB$VIEW_CONTEXT"));
                    builder.AddFromTables(new SqlLiteral("RDB$VIEW_RELATIONS"));
                    builder.AddOrderBy(new SqlLiteral("RDB$VIEW_RELATIONS.RDB$VIEW_CONTEXT"));
                    DbCommand selectViewReferenceCommand = CreateDbCommand(builder.BuildQuery(), connection);
                    using (DbDataReader reader = selectViewReferenceCommand.ExecuteReader())
                    {
                        try
                        {
                            while (reader.HasRows && reader.Read())
                            {
                                string viewName = reader.GetString(0).Trim();
                                // A view that another view reads from is moved to the end of the
                                // list, so the view that uses it is dropped first. For example,
                                // with V1 reading V2, the list order is V1 and then V2.
                                if (this.dbSchemaEx.Views.Find(target => string.Equals(target.Name, viewName, StringComparison.OrdinalIgnoreCase)) != null)
                                {
                                    viewNames.Remove(viewName);
                                    viewNames.Add(viewName);
                                }
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }

                foreach (string viewName in viewNames) {
                    // View names are quoted through ViewName, while procedure and function names
                    // above are used as stored.
                    sbSql.AppendLine(string.Format("DROP VIEW {0};", ViewName(viewName)));
                }

                if (sbSql.Length > 0) {
                    cmd = CreateDbCommand(sbSql.ToString());
                    // The connection is set separately because the single-argument CreateDbCommand
                    // overload takes only the text.
                    cmd.Connection = connection;
                }
                else {
                    return null;
                }
            }
            catch (Exception ex) {
                LogWriter.WriteLogEntry(ex);
                cmd = null;
            }
            return cmd;
        }
        #endregion
    }
}
