/*
 * Builds, empties, exports and imports a SQL Server configuration database. InitializeDB runs the
 * install in order: it drops old objects with a drop script, runs the schema and code DDL files,
 * loads a binary data file through ImportConfiguration, runs an optional static-data script, and
 * then stamps the DDL's version into SystemSettings. ExportSQLFile reads every mapped table and
 * writes INSERT scripts, while ExportConfiguration serializes a CacheDataset to a binary file.
 * ImportConfiguration either takes a ready SQL script, or turns such a binary file into generated
 * scripts after checking its client code and migrating old data, and then can run the script on
 * the server. The static CommandTimeout and LimitRowCount settings are shared by all these calls.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.Common;
using System.Threading;

using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Data.Sql;
using CodeEngine.Framework.QueryBuilder;
using Teldalia.Support.DBConfig;

namespace Teldalia.Support.DBConfig
{
    /// <summary>
    /// The public api for the database configuration.
    /// </summary>
    public static class PublicAPI
    {
        #region Public Constants

        public const string BRANELOR_CONFIG_FILE = "MediaControlServer.exe.config";
        public const string DEFAULT_EXPORT_FILE = "TeldaliaConfig.dat";
        /// <summary>
        /// Several failure paths append exception text to this relative path, so the log lands in
        /// the process's current working directory and keeps growing across runs.
        /// </summary>
        public const string ERROR_FILE = "InstallError.log";
        public const string DDL_SCHEMA_FILE = "Teldalia DB Schema.ddl";
        public const string DDL_CODE_FILE = "Teldalia DB Code_MSSQL.ddl";
        /// <summary>
        /// Used only as a file name inside the temp folder by ImportConfiguration; InitializeDB
        /// receives its static-data script path as a parameter instead.
        /// </summary>
        public const string STATIC_DATA_FILE = "StaticTableData.sql";
        /// <summary>
        /// ImportConfiguration looks for this name and the two DDL names in the current working
        /// directory when importAfterDelete is set; if the drop file is absent, neither the drop
        /// nor the rebuild happens.
        /// </summary>
        public const string DROP_OBJECTS_FILE = "DropAllObjects.sql";

        #endregion

        #region Private Variables

        /// <summary>
        /// Table names, not entity names, whose generated INSERTs ImportConfiguration also copies
        /// into the separate static-data script; matching uses exact, case-sensitive string
        /// comparison against EntitySchema.TableName.
        /// </summary>
        private static List<string> staticTables = new List<string>() { "ActionGroups", "ActionsTaken", "ActionTypes",
            "AlarmCategories", "AlarmPriorities", "AlarmStatus", "DefaultSystemSettings", "DefaultUserSettings",
            "DeviceModels", "DeviceTypes", "EventActionRelations", "EventGroups", "EventTypes", "FacilityTypes",
            "GISSafetyStates", "Languages", "Layouts", "LayoutTiles", "Manufacturers", "MetadataDeviceModels",
            "MetadataDeviceModelSettings", "NetworkDeviceModels", "Permissions", "Resolutions", "Resources",
            "ResourceTexts", "RecognitionStates", "ServiceCodes", "HostTypes"};

        /// <summary>
        /// Applied only when ImportConfiguration runs its main script; the other SQL calls in this
        /// class pass their own fixed timeouts.
        /// </summary>
        private static int commandTimeout = 120;

        /// <summary>
        /// Number of INSERT lines written before a GO separator is emitted. With 3000 and a table
        /// of 7000 rows, ImportConfiguration writes GO after rows 3000 and 6000 and once more after
        /// the table. ImportConfiguration restarts the counter for each table, but ExportSQLFile
        /// keeps counting across tables.
        /// </summary>
        private static int limitRowCount = 3000;

        #endregion

        #region Public Properties

        /// <summary>
        /// Static, so a new value affects every later call in the process; the setter does no range
        /// check.
        /// </summary>
        public static int CommandTimeout
        {
            get { return PublicAPI.commandTimeout; }
            set { PublicAPI.commandTimeout = value; }
        }

        /// <summary>
        /// A value of zero or less makes the check rowCount &gt;= LimitRowCount true after the
        /// first row, so a GO follows every INSERT.
        /// </summary>
        public static int LimitRowCount
        {
            get { return PublicAPI.limitRowCount; }
            set { PublicAPI.limitRowCount = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Failures in the drop phase always throw. Failures while building the structure or
        /// importing data are appended to ERROR_FILE and rethrown only when ignoreErrors is false.
        /// taskOwner may be null; progress also goes to the console.
        /// </summary>
        public static void InitializeDB(IDBTaskOwner taskOwner, string databaseName, string ddlSchemaFile, string ddlCodeFile,
            string teldaliaConnString, string dataFile, string staticDataFile, string dropObjectsFile, bool ignoreErrors, bool isNewDB)
        {
            // Starts true so that a new database goes straight to the build step; the check after
            // this block fails only for an existing database whose drop did not succeed.
            bool objectDropped = true;
            if (!isNewDB)
            {
                // Drop current Objects if they exists.
                if (taskOwner != null)
                    taskOwner.UpdateCurrentDbTask(Resources.MsgDropDBObjects);
                Console.Write("Dropping existing objects ...");
                int retryCount = 1;

                // This looks stupid, but it's needed because SQL may not let us drop
                // an object first time. This will happen when we drop objects in couple
                // of files and the object drop statements are mixed.

                // Drop objects only if the file to execute is chosen

                objectDropped = string.IsNullOrEmpty(dropObjectsFile);
                // An empty drop-file path counts as success without dropping anything, so the
                // build then runs against whatever objects already exist.
                if (!objectDropped)
                {
                    // Up to five attempts, one second apart. If attempts one and two fail and the
                    // third succeeds, two dots are printed and about two seconds pass before
                    // SUCCESS. After a fifth failure the loop still sleeps once before it ends.
                    for (; retryCount <= 5; retryCount++)
                    {
                        // The private DropAllObjects returns false on any exception instead of
                        // throwing, which is what lets this loop retry.
                        if (DropAllObjects(databaseName, teldaliaConnString, dropObjectsFile))
                        {
                            objectDropped = true;
                            break;
                        }
                        else
                            Console.Write(".");
                        Thread.Sleep(1000);
                    }
                    Console.WriteLine(objectDropped ? " SUCCESS" : " FAILED");
                }
            }

            // Reached only for an existing database after all five attempts failed; the message
            // goes to the error log before the throw, so nothing further is built.
            if (!isNewDB && !objectDropped)
            {
                string outputMsg = "Installation failed to drop existing objects from the database.\n";
                File.AppendAllText(ERROR_FILE, outputMsg);
                throw new Exception(outputMsg);
            }

            if (taskOwner != null)
                taskOwner.UpdateCurrentDbTask(Resources.MsgCreateDatabase);
            Console.Write("Building new database structure ...");
            try
            {
                // Schema and code DDL share one connection, so the code file runs only after the
                // schema file returns. A failure in either skips the rest of this block and goes
                // to the catch.
                using (SqlConnection connection = new SqlConnection(teldaliaConnString))
                {
                    // DDL File - Schema
                    SqlExecutor.ExecuteSqlFile(connection, ddlSchemaFile, true, 15);
                    // DDL File - Code
                    SqlExecutor.ExecuteSqlFile(connection, ddlCodeFile, false, 15);
                    Console.WriteLine(" SUCCESS");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(" FAILED");
                System.IO.File.AppendAllText(ERROR_FILE, ex.ToString());
                // With ignoreErrors set, the install goes on to the data import even when the
                // structure build failed.
                if (!ignoreErrors)
                    throw ex;
            }

             if (taskOwner != null)
                taskOwner.UpdateCurrentDbTask(Resources.MsgInitializeDBData);
            Console.Write("Importing data ...");
            try
            {
                // This overload always applies to the server and treats dataFile as a binary
                // dataset. Passing true for updateDataVersion and throwExceptions means old data
                // is migrated and errors propagate to the catch below. importAfterDelete is false,
                // so no drop or rebuild is repeated.
                PublicAPI.ImportConfiguration(teldaliaConnString, dataFile, true, true, databaseName, false);
                Console.WriteLine(" SUCCESS");

                // The static-data script is optional and runs on its own connection after the data
                // import; its errors go to the same catch as the import.
                if (!String.IsNullOrEmpty(staticDataFile))
                {
                    Console.Write("Dropping existing objects ...");
                    using (SqlConnection connection = new SqlConnection(teldaliaConnString))
                    {
                        SqlExecutor.ExecuteSqlFile(connection, staticDataFile, false, 15);
                    }
                }                
            }
            catch (Exception ex)
            {
                Console.WriteLine(" FAILED");
                System.IO.File.AppendAllText(ERROR_FILE, ex.ToString());
                if (!ignoreErrors)
                    throw ex;
            }

            if (taskOwner != null)
                taskOwner.UpdateCurrentDbTask(Resources.MsgChangeDBVersion);

            // The version is read from the schema DDL file. An empty result skips the stamp, while
            // a null result passes this check and concatenates as empty text.
            string version = DBUtilities.GetDBVersionFromDDL(ddlSchemaFile);
            if (version != "")
            {
                // Doubling single quotes keeps the version inside the T-SQL string literal; a
                // version of 1'2 is written as '1''2'.
                string safeVersion = version == null ? null : version.Replace("'", "''");
                // Two batches separated by GO: the first inserts a DBVersion row only when none
                // exists, and the second sets its value. Either way, the row ends up holding this
                // version.
                string command = "insert into SystemSettings ([Attribute], [Value])\n" +
                    "select 'DBVersion', '" + safeVersion + "'\n" +
                    "where not exists (select * from SystemSettings s where s.Attribute = 'DBVersion')\n" +
                    "GO\n" + 
                    "update SystemSettings set [Value] = '" + safeVersion + "' where [Attribute] = 'DBVersion'";

                using (SqlConnection connection = new SqlConnection(teldaliaConnString))
                {
                    SqlExecutor.ExecuteSql(connection, command, false, true, 5);
                }
            }
        }

        /// <summary>
        /// Switches to databaseName and runs the drop script. It then counts remaining tables,
        /// keys, views, procedures and scalar functions, and only logs a warning if any are left.
        /// Returns true even when objects remain; returns false only when an exception occurs,
        /// after appending it to ERROR_FILE.
        /// </summary>
        private static bool DropAllObjects(string databaseName, string teldaliaConnString, string dropObjectsFile)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(teldaliaConnString))
                {
                    // EscapeIdentifier doubles closing brackets, so a name of a]b becomes [a]]b].
                    // The USE statement is followed by GO so it forms its own batch ahead of the
                    // file text.
                    string command = String.Format("USE [{0}] \nGO\n{1}", EscapeIdentifier(databaseName), File.ReadAllText(dropObjectsFile));
                    SqlExecutor.ExecuteSql(connection, command, false, false, 15);

                    // The connection is opened here if it is still closed after the script,
                    // because the count query needs an open connection.
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();

                    // Check if all objects were dropped. Just warn if some objects still there.
                    SqlCommand sqlCommand = new SqlCommand("select count(*) from sys.objects where type in ('F','PK','U', 'V', 'P', 'FN')", connection);
                    int objectCount =(Int32)sqlCommand.ExecuteScalar();
                    if (objectCount > 0)
                        LogWriter.WriteLogEntry(String.Format("Did not removed {0} objects.", objectCount));

                    return true;
                }
            }
            catch (Exception ex)
            {
                System.IO.File.AppendAllText(ERROR_FILE, ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Counts matching rows in sys.databases with a parameterized name; a null name is sent as
        /// an empty string. Errors are printed and rethrown, so callers see failures rather than a
        /// false result.
        /// </summary>
        public static bool ExistingDatabase(string connString, string dbName)
        {
            try
            {
                using (SqlConnection connection = new SqlConnection(connString))
                {
                    // A separate batch switches to master before the count.
                    string command = "use master";
                    SqlExecutor.ExecuteSql(connection, command, false, false, 15);
                    if (connection.State == ConnectionState.Closed)
                        connection.Open();
                    command = "SELECT count(*) FROM sys.databases WHERE name = @name";
                    SqlCommand cmd = new SqlCommand(command, connection);
                    cmd.Parameters.AddWithValue("@name", (object)dbName ?? string.Empty);
                    int count = (int)cmd.ExecuteScalar();
                    connection.Close();
                    if (count > 0)
                        return true;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine();
                Console.WriteLine(ex.ToString());
                throw;
            }
            return false;
        }

        /// <summary>
        /// The first batch creates the database and, if no login of that name exists, creates one
        /// and adds it to the sysadmin role. The second batch makes that login the database owner.
        /// No existence check is made here; ExistingDatabase can be called first.
        /// </summary>
        public static void CreateDatabase(string connString, string dbName)
        {
            using (SqlConnection connection = new SqlConnection(connString))
            {
                string command = "use master\n";
                command = command + string.Format("create database [{0}]\n", EscapeIdentifier(dbName));
                command = command + string.Format(
                    "declare @login nvarchar(100)\n" +
                    "set @login = 'teldalia'\n" +
                    "if not exists (select loginname from master.dbo.syslogins where name = @login)\n" + 
                    "\tbegin\n" + 
                    "\t\tcreate login [teldalia] with PASSWORD='<password>', CHECK_EXPIRATION=OFF, CHECK_POLICY=OFF\n" + 
                    "\t\tEXEC sys.sp_addsrvrolemember @loginame='teldalia', @rolename='sysadmin'\n" + 
                    "\tend", dbName);

                SqlExecutor.ExecuteSql(connection, command, false, false, 15);
                // The ownership change runs in its own batch after switching into the new
                // database, so it follows the create batch.
                command = String.Format("use [{0}]\ngo\nexec dbo.sp_changedbowner @loginame = N'teldalia', @map = false;", EscapeIdentifier(dbName));
                SqlExecutor.ExecuteSql(connection, command, false, false, 5);
            }
        }

        /// <summary>
        /// Gets the various types from the reader that we defined in the DataTypes
        /// table and return the value of that type based on the bounded index.
        /// </summary>
        /// <param name="reader">The data reader.</param>
        /// <param name="col">The current column</param>
        /// <returns>The return value is an object because of the usage of the
        /// reader.
        /// </returns>
        private static object GetSQLExportRowType(SqlDataReader reader, ColumnSchema col)
        {
            // Returned as is for any SQL type the switch does not list, such as uniqueidentifier,
            // tinyint or smallint, so callers then receive a bare object rather than the column
            // value.
            object returnObject = new object();
            try
            {                
                // The column is found by name on every call. A database NULL or a missing column
                // makes the typed getter or GetOrdinal throw, and the catch below turns that into
                // DBNull.Value.
                switch (col.SqlDataType)
                {
                    case SqlDbType.Int:
                        return reader.GetInt32(reader.GetOrdinal(col.ColumnName));
                    case SqlDbType.NVarChar:
                    case SqlDbType.VarChar:
                    case SqlDbType.Char:
                    case SqlDbType.NChar:
                    case SqlDbType.Text:
                    case SqlDbType.NText:
                    case SqlDbType.Xml:
                        return reader.GetString(reader.GetOrdinal(col.ColumnName));
                    case SqlDbType.DateTime:
                    case SqlDbType.SmallDateTime:
                        return reader.GetDateTime(reader.GetOrdinal(col.ColumnName));
                    case SqlDbType.Bit:
                        return reader.GetBoolean(reader.GetOrdinal(col.ColumnName));
                    case SqlDbType.Float:
                        return reader.GetDouble(reader.GetOrdinal(col.ColumnName));
                    case SqlDbType.BigInt:
                        return reader.GetInt64(reader.GetOrdinal(col.ColumnName));
                    case SqlDbType.VarBinary:
                    case SqlDbType.Image:
                    case SqlDbType.Binary:
                        // Binary types use GetValue, which returns DBNull.Value for a database
                        // NULL without throwing.
                        return reader.GetValue(reader.GetOrdinal(col.ColumnName));
                    case SqlDbType.Decimal:
                    case SqlDbType.Money:
                    case SqlDbType.SmallMoney:
                        return reader.GetDecimal(reader.GetOrdinal(col.ColumnName));
                }
            }
            catch
            {
                // There are cases like a record of database is modified compared to class definition. (field deleted)
                return DBNull.Value;
            }

            return returnObject;
        }

        /// <summary>
        /// This method writes a SQL file to the new schema that can be used as in import functionality
        /// and to restore the data back out to the same format as the config file (i.e. from a bugreport).
        /// </summary>
        /// <param name="filePath">The file path for the sql file to create.</param>
        /// <param name="connString">The SQL connection string to use.</param>
        /// <param name="loadLogData">Bool to load the log data or not (i.e. if this is for backup then load it).</param>
        public static void ExportSQLFile(string connString, string filePath, bool loadLogData)
        {
            // The last .dat in the path is replaced by .sql along with everything after it:
            // backup.dat becomes backup.sql, and a.dat.bak becomes a.sql. A path starting with
            // .dat is left unchanged because the index must be above zero.
            if (filePath.LastIndexOf(".dat") > 0)
                filePath = filePath.Substring(0, filePath.LastIndexOf(".dat")) + ".sql";

            if (File.Exists(filePath))
                File.Delete(filePath);
            // The target folder is created before the writer opens the file.
            Utilities.CreateDirectory(filePath);
            StreamWriter sw = File.CreateText(filePath);
            try
            {
            sw.WriteLine(string.Format("/****** Script generated on {0} from file {1} ******/", DateTime.Now, Path.GetFileName(filePath)));
            sw.WriteLine();
            // The script first disables constraints and deletes every mapped table, including log
            // tables even when loadLogData is false. Running it replaces data instead of adding to
            // it.
            sw.WriteLine("exec spDisableConstraints;");
            sw.WriteLine("/****** Delete data from all tables   ******/");
            foreach (EntitySchema es in TeldaliaSchema.EntitySchemas.Values)
                sw.WriteLine("DELETE " + es.TableName + ";");
            sw.WriteLine("GO");

            // One open connection serves all tables; each table's reader is closed before the next
            // table's query, since only one reader can be open at a time on the connection.
            using (SqlConnection myConnection = new SqlConnection(connString))
            {
                myConnection.Open();
                int rowCount = 0;
                foreach (string tableName in TeldaliaSchema.EntitySchemas.Keys)
                {
                    // Log tables are skipped when loadLogData is false, so after the DELETE
                    // section those tables stay empty.
                    if (!loadLogData && TeldaliaSchema.EntitySchemas[tableName].IsLogTable)
                        continue;

                    SqlDataReader myReader = null;
                    try
                    {
                        SqlCommand myCommand = new SqlCommand();
                        myCommand.Connection = myConnection;
                        myCommand.CommandText = string.Format("select * from {0}", TeldaliaSchema.EntitySchemas[tableName].TableName);
                        myReader = myCommand.ExecuteReader();
                        sw.WriteLine();
                        sw.WriteLine("/****** Table: " + TeldaliaSchema.EntitySchemas[tableName].TableName + "   ******/");
                        // Identity is decided by the primary-key column. IDENTITY_INSERT is
                        // switched on only when rows keep their keys, which means NoIdentityExport
                        // is false. When it is true, the key column is left out of each INSERT so
                        // the server assigns new keys.
                        bool isIdentity = TeldaliaSchema.EntitySchemas[tableName].GetColumnByName(TeldaliaSchema.EntitySchemas[tableName].PrimaryKeyField).Attributes.IsIdentity;
                        bool noExport = TeldaliaSchema.EntitySchemas[tableName].NoIdentityExport;

                        if (isIdentity && !noExport)
                            sw.WriteLine("SET IDENTITY_INSERT [" + TeldaliaSchema.EntitySchemas[tableName].TableName + "] ON;");

                        if (myReader.HasRows)
                        {
                            while (myReader.Read())
                            {
                                InsertQueryBuilder iqb = new InsertQueryBuilder(TeldaliaSchema.EntitySchemas[tableName].TableName);

                                foreach (ColumnSchema col in TeldaliaSchema.EntitySchemas[tableName].ColumnSchemas)
                                {
                                    if (noExport && col.Attributes.IsPrimaryKey)
                                        continue;

                                    // Values read as DBNull skip normalization; all other values
                                    // go through GetSqlValueForColumn for ID, time-only and date
                                    // handling.
                                    object gotVal = GetSQLExportRowType(myReader, col);

                                    if (gotVal != DBNull.Value)
                                        gotVal = GetSqlValueForColumn(col, gotVal);

                                    // Enum columns are written as their numeric value: the stored
                                    // value's text is parsed into the column's enum type and cast
                                    // to int, whether it is a member name or a number.
                                    if (col.ColumnType.IsEnum)
                                        gotVal = (int)Enum.Parse(col.ColumnType, gotVal.ToString());

                                    iqb.SetField(col.ColumnName, gotVal);
                                }

                                // String literals that follow an opening parenthesis or a comma
                                // and space get an N prefix so they are sent as Unicode: VALUES
                                // ('abc', 'd') becomes VALUES (N'abc', N'd').
                                string insertStatement = (iqb.BuildQuery() + ";").Replace("('", "(N'").Replace(", '", ", N'");
                                sw.WriteLine(insertStatement);
                                rowCount++;
                                // Adds a batch separator every LimitRowCount rows so no single
                                // batch grows too large; the counter is not reset when a table
                                // ends.
                                if (rowCount >= PublicAPI.LimitRowCount)
                                {
                                    sw.WriteLine("GO");
                                    rowCount = 0;
                                }
                            }

                            if (isIdentity && !noExport)
                                sw.WriteLine("SET IDENTITY_INSERT [" + TeldaliaSchema.EntitySchemas[tableName].TableName + "] OFF;");

                            // Each table's rows end with IDENTITY_INSERT switched back off and a
                            // GO, so the next table can enable it for itself.
                            sw.WriteLine("GO");
                        }
                        else
                        {
                            if (isIdentity && !noExport)
                                sw.WriteLine("SET IDENTITY_INSERT [" + TeldaliaSchema.EntitySchemas[tableName].TableName + "] OFF;");

                            sw.WriteLine("GO");
                        }
                        // Closed on the normal path; the catch below closes it on failure so the
                        // shared connection can run the next table.
                        myReader.Close();
                    }
                    catch (Exception ex)
                    {
                        // If it cannot find the table, it's possible that the schema just needs to
                        // migrate, or a new schema has been made.
                        if (myReader != null)
                            myReader.Close();
                        // A failed table is logged and skipped, and the script continues with the
                        // next table. Lines already written for that table stay in the file.
                        LogWriter.WriteLogEntry(ex);
                    }
                }

                // Constraints are re-enabled only when every table was processed; the finally
                // closes the writer even if the connection fails.
                sw.WriteLine("exec spEnableConstraints;");
            }
            }
            finally
            {
                sw.Close();
            }
        }

        /// <summary>
        /// Loads all entities through ConfigDataStore, takes DBVersion from the system settings,
        /// and builds a CacheDataset with or without log data. It stamps the description, version
        /// and client code, then serializes the dataset with BinaryFormatter to filePath. Errors
        /// are printed and rethrown only when throwExceptions is set. The data service is always
        /// disposed.
        /// </summary>
        public static void ExportConfiguration(string providerName, string connString, string filePath, string description, bool throwExceptions, bool loadLogData)
        {
            IDbDataService dataService = null;
            try
            {
                // Empty connection string means to connect to the MSC Default.
                if (string.IsNullOrEmpty(connString))
                    connString = Global.GetBranelorSqlConnection();

                // The provider name selects the data service; a null result raises
                // InvalidOperationException, which the outer catch prints and rethrows only when
                // throwExceptions is set.
                dataService = DbDataServiceFactory.GetDataService(providerName, connString, 120);
                if (dataService == null)
                    throw new InvalidOperationException("Db Provider not found!");

                dataService.InitializeDataService();
                ConfigDataStore cds = new ConfigDataStore(dataService);
                cds.SafeLoadAllEntityData(loadLogData, true);
                SystemSettingsManager sysSettingsMan = new SystemSettingsManager(cds);
                string dbVersion = sysSettingsMan.DBVersion;

                // Sort the Resource and ResourceText entities after injection.
                cds.GetEntityList<Resource>().Sort(Resource.ResourceIDField);
                cds.GetEntityList<ResourceText>().Sort(ResourceText.ResourceTextIDField);
                // ActionType and EventType lists are also sorted by their ID fields, so all four
                // lists are written in ID order.
                cds.GetEntityList<ActionType>().Sort(ActionType.ActionTypeIDField);
                cds.GetEntityList<EventType>().Sort(EventType.EventTypeIDField);

                CacheDataset cd = null;
                // With log data the dictionary comes from GetAllLogDataDictionary; otherwise
                // GetDataDictionary(false) is used.
                if (loadLogData)
                    cd = cds.GetAllLogDataDictionary();
                else
                    cd = cds.GetDataDictionary(false);                
                
                cd.IncludeLogData = loadLogData;
                cd.Description = description;
                cd.DBVersion = dbVersion;
                // ImportConfiguration rejects any file whose client code differs from the
                // importing application's ClientCode setting.
                cd.ClientCode = GlobalProperties.GetApplicationSettingByName("ClientCode");
                Utilities.CreateDirectory(filePath);
                // FileMode.Create truncates an existing file, so an earlier export at the same
                // path is overwritten.
                FileStream fs = new FileStream(filePath, FileMode.Create);
                try
                {
                    BinaryFormatter bf = new BinaryFormatter();
                    bf.Serialize(fs, cd);
                }
                catch (Exception ex)
                {
                    // A serialization failure is printed here and, if throwExceptions is set,
                    // rethrown into the outer catch, which prints it a second time before
                    // rethrowing.
                    Console.WriteLine();
                    Console.WriteLine(ex.ToString());
                    if (throwExceptions)
                        throw ex;
                }
                finally
                {
                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine();
                Console.WriteLine(ex.ToString());
                if (throwExceptions)
                    throw ex;
            }
            finally
            {
                if (dataService != null)
                    dataService.Dispose();
            }
        }

        /// <summary>
        /// Delegates with applyToServer true and sqlFile false, so filePath must be a binary
        /// dataset file.
        /// </summary>
        public static void ImportConfiguration(string connString, string filePath, bool updateDataVersion, bool throwExceptions, string databaseName, bool importAfterDelete)
        {
            ImportConfiguration(connString, filePath, updateDataVersion, throwExceptions, true, databaseName, importAfterDelete, false);
        }

        /// <summary>
        /// Delegates with applyToServer true and passes sqlFile through.
        /// </summary>
        public static void ImportConfiguration(string connString, string filePath, bool updateDataVersion, bool throwExceptions, string databaseName, bool importAfterDelete, bool sqlFile)
        {
            ImportConfiguration(connString, filePath, updateDataVersion, throwExceptions, true, databaseName, importAfterDelete, sqlFile);
        }

        /// <summary>
        /// In SQL-file mode, filePath names a ready script that is run without a client-code check
        /// or migration. In binary mode, the dataset is deserialized, checked and optionally
        /// migrated, and two scripts are written to the temp folder. With applyToServer, the main
        /// script is then run, after an optional drop and rebuild. Errors are printed and rethrown
        /// only when throwExceptions is set.
        /// </summary>
        public static void ImportConfiguration(string connString, string filePath, bool updateDataVersion, bool throwExceptions, bool applyToServer, string databaseName, bool importAfterDelete, bool sqlFile)
        {
            try
            {
                string sqlString = string.Empty;
                string staticDataSQL = string.Empty;

                if (sqlFile) // written for SQL file that was written out by the process (requires 'GO' statements).
                {
                    sqlString = filePath;

                    // Same .dat to .sql swap as ExportSQLFile, so a script produced by that method
                    // can be found from the .dat name.
                    if (sqlString.LastIndexOf(".dat") > 0)
                        sqlString = filePath.Substring(0, sqlString.LastIndexOf(".dat")) + ".sql";
                }
                else // written only for .dat files
                {
                    CacheDataset uds = null;
                    // The reader is opened with encoding detection, but only its BaseStream is
                    // used, so the formatter sees the raw bytes.
                    StreamReader sr = new StreamReader(filePath, true);
                    try
                    {
                        BinaryFormatter bf = new BinaryFormatter();
                        // The binder supplied by GlobalProperties decides how serialized type
                        // names are resolved while the dataset is rebuilt.
                        bf.Binder = new GlobalProperties.SettingsBinder(true);
                        uds = (CacheDataset)bf.Deserialize(sr.BaseStream);
                    }
                    finally
                    {
                        sr.Close();
                    }

                    if (uds == null)
                    {
                        if (throwExceptions)
                            throw new InvalidDataException("Unable to load the data file.");
                    }

                    // A null client code is treated as empty text, so such a file only matches an
                    // application setting that is exactly empty.
                    if (uds.ClientCode == null)
                        uds.ClientCode = "";

                    if (uds.ClientCode != GlobalProperties.GetApplicationSettingByName("ClientCode"))
                    {
                        // A mismatch always throws here, but the outer catch rethrows it only when
                        // throwExceptions is set; otherwise the import ends with just a console
                        // message.
                        throw new InvalidDataException("Unable to load the data file. Wrong Client Code!!!");
                    }

                    // Migration edits the in-memory dataset before any script is generated, so the
                    // scripts reflect the migrated rows.
                    if (updateDataVersion)
                        UpdateDataVersion(uds);

                    // Both scripts use fixed names in the temp folder and are deleted first, so
                    // each import writes fresh files.
                    sqlString = Path.Combine(GlobalProperties.TempFolder, "InstallScript.sql");
                    staticDataSQL = Path.Combine(GlobalProperties.TempFolder, STATIC_DATA_FILE);
                    if (File.Exists(sqlString))
                        File.Delete(sqlString);
                    if (File.Exists(staticDataSQL))
                        File.Delete(staticDataSQL);

                    StreamWriter sw = File.CreateText(sqlString);
                    StreamWriter swStatic = null;
                    try
                    {
                    swStatic = File.CreateText(staticDataSQL);
                    sw.WriteLine(string.Format("/****** Script generated on {0} from file {1} ******/", DateTime.Now, Path.GetFileName(filePath)));
                    swStatic.WriteLine(string.Format("/****** Script generated on {0} from file {1} ******/", DateTime.Now, Path.GetFileName(filePath)));
                    sw.WriteLine();
                    swStatic.WriteLine();
                    sw.WriteLine("exec spDisableConstraints;");
                    swStatic.WriteLine("exec spDisableConstraints;");
                    sw.WriteLine("/****** Delete data from all tables   ******/");
                    swStatic.WriteLine("/****** Delete data from all tables   ******/");
                    // The main script deletes only tables whose entity type name appears in the
                    // dataset. The static script deletes every static table whether or not the
                    // file holds rows for it.
                    foreach (EntitySchema es in TeldaliaSchema.EntitySchemas.Values)
                    {
                        if (uds.Data.ContainsKey(es.EntityType.Name))
                            sw.WriteLine("DELETE " + es.TableName + ";");
                        if (staticTables.Contains(es.TableName))
                            swStatic.WriteLine("DELETE " + es.TableName + ";");
                    }
                    sw.WriteLine("GO");
                    swStatic.WriteLine("GO");

                    foreach (EntitySchema es in TeldaliaSchema.EntitySchemas.Values)
                    {
                        string tableName = es.TableName;
                        string entityName = es.EntityType.Name;
                        bool isStaticTable = staticTables.Contains(tableName);

                        // Entities absent from the dataset get no INSERTs in either script; a
                        // static table missing from the file therefore ends up empty when the
                        // static script is run.
                        if (uds.Data.ContainsKey(entityName))
                        {
                            sw.WriteLine();
                            sw.WriteLine("/****** Table: " + tableName + "   ******/");
                            if (isStaticTable)
                            {
                                swStatic.WriteLine();
                                swStatic.WriteLine("/****** Table: " + tableName + "   ******/");
                            }
                            bool isIdentity = es.GetColumnByName(es.PrimaryKeyField).Attributes.IsIdentity;
                            bool noExport = es.NoIdentityExport;

                            if (isIdentity && !noExport)
                                sw.WriteLine("SET IDENTITY_INSERT [" + tableName + "] ON;");

                            if (isIdentity && !noExport)
                                if (isStaticTable)
                                    swStatic.WriteLine("SET IDENTITY_INSERT [" + tableName + "] ON;");

                            int rowCount = 0;
                            // Each row is a dictionary from column name to value, the shape that
                            // the migration helpers below also edit.
                            foreach (Dictionary<string, object> fieldNameDict in uds.Data[entityName])
                            {
                                InsertQueryBuilder iqb = new InsertQueryBuilder(tableName);

                                foreach (ColumnSchema col in es.ColumnSchemas)
                                {
                                    // Only columns present in the row dictionary are written, so a
                                    // column that an older file lacks is left to the server's
                                    // default.
                                    if (fieldNameDict.ContainsKey(col.ColumnName))
                                    {
                                        if (noExport && col.Attributes.IsPrimaryKey)
                                            continue;

                                        object gotVal = fieldNameDict[col.ColumnName];
                                        // Unlike in ExportSQLFile, every value here, null
                                        // included, goes through GetSqlValueForColumn.
                                        gotVal = GetSqlValueForColumn(col, gotVal);

                                        if (col.ColumnType.IsEnum)
                                            gotVal = (int)Enum.Parse(col.ColumnType, gotVal.ToString());

                                        // Column names are wrapped in brackets here, unlike in
                                        // ExportSQLFile.
                                        iqb.SetField(string.Format("[{0}]", col.ColumnName), gotVal);
                                    }
                                }
                                string insertStatement = (iqb.BuildQuery() + ";").Replace("('", "(N'").Replace(", '", ", N'");
                                sw.WriteLine(insertStatement);
                                // The static script gets the same INSERT lines, but only a GO at
                                // the end of each table; the row-count GO is written to the main
                                // script only.
                                if (isStaticTable)
                                    swStatic.WriteLine(insertStatement);

                                rowCount++;
                                if (rowCount >= PublicAPI.LimitRowCount)
                                {
                                    sw.WriteLine("GO");
                                    rowCount = 0;
                                }
                            }

                            if (isIdentity && !noExport)
                                sw.WriteLine("SET IDENTITY_INSERT [" + es.TableName + "] OFF;");

                            sw.WriteLine("GO");
                            if (isStaticTable)
                            {
                                if (isIdentity && !noExport)
                                    swStatic.WriteLine("SET IDENTITY_INSERT [" + es.TableName + "] OFF;");

                                swStatic.WriteLine("GO");
                            }
                        }
                    }

                    sw.WriteLine("exec spEnableConstraints;");
                    swStatic.WriteLine("exec spEnableConstraints;");
                    }
                    finally
                    {
                        sw.Close();
                        if (swStatic != null)
                            swStatic.Close();
                    }
                }

                // With applyToServer false, only the scripts are produced, and in SQL-file mode
                // nothing is done at all.
                if (applyToServer)
                {
                    if (string.IsNullOrEmpty(connString))
                        connString = Global.GetBranelorSqlConnection();

                    // When importAfterDelete is set, the private DropAllObjects runs first and its
                    // result is ignored. The DDL files in the working directory are then rerun,
                    // each only if present. An exception in this step is logged and rethrown to
                    // the outer catch.
                    if (importAfterDelete)
                    {
                        // Drop all objects first, if needed
                        try
                        {
                            if (File.Exists(DROP_OBJECTS_FILE) && !string.IsNullOrEmpty(databaseName))
                            {
                                DropAllObjects(databaseName, connString, DROP_OBJECTS_FILE);
                                // Recreate schema and code DDL files after they are dropped in the above step.
                                using (SqlConnection connection = new SqlConnection(connString))
                                {
                                    // DDL File - Schema
                                    if (File.Exists(DDL_SCHEMA_FILE))
                                        SqlExecutor.ExecuteSqlFile(connection, DDL_SCHEMA_FILE, false, 15);
                                    // DDL File - Code
                                    if (File.Exists(DDL_CODE_FILE))
                                        SqlExecutor.ExecuteSqlFile(connection, DDL_CODE_FILE, false, 15);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(ex);
                            throw;
                        }
                    }
                    // Run the instert statements that were generated or passed in.
                    using (SqlConnection connection = new SqlConnection(connString))
                    {
                        // The main script runs on its own connection with the shared
                        // CommandTimeout; its second argument is the inverse of throwExceptions.
                        SqlExecutor.ExecuteSqlFile(connection, sqlString, !throwExceptions, PublicAPI.CommandTimeout);
                    }
                }
            }
            catch (Exception ex)
            {
                // The outer catch prints every error and rethrows it only when throwExceptions is
                // set.
                Console.WriteLine();
                Console.WriteLine(ex.ToString());
                if (throwExceptions)
                    throw ex;
            }
        }

        #endregion

        #region Private Methods

        private static string EscapeIdentifier(string name)
        {
            // Doubles closing brackets so a name stays inside [ ]: a]b becomes a]]b. A null name
            // passes through as null.
            return name == null ? null : name.Replace("]", "]]");
        }

        private static void UpdateDataVersion(CacheDataset cds)
        {
            try
            {
                // A missing or empty version counts as 0, which is below both thresholds, so every
                // migration step runs.
                int dbVersion = string.IsNullOrEmpty(cds.DBVersion) ? 0 : DBUtilities.GetDBVersionFromString(cds.DBVersion);

                // Data older than the first threshold also passes the second check, so it gets the
                // password step and then the group and location steps.
                if (20091103 > dbVersion)
                {
                    // Update DB with new format for passwords.

                    UpdatePasswordEncryption(cds);
                }
                if (20091209 > dbVersion)
                {
                    // Update DB with new Group Definition
                    // OrgGroup -> CustomGroup

                    UpdateOrgGroups(cds);

                    // Location -> Site
                    UpdateLocations(cds);

                    // Remove common action - macros
                    DeleteMacros(cds);
                }

                // Update DB Version Number
                UpdateVersionInSystemSettings(cds);
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so the import continues with whatever steps
                // completed; a failure skips the version stamp, which is the last step.
                LogWriter.WriteLogEntry(ex);
            }
        }

        /// <summary>
        /// Replaces each User Password and each StorageServer RemotePassword with the MD5 hash of
        /// its current value. The version check in UpdateDataVersion keeps this from running on
        /// data that already holds hashes. A row without the expected key throws, and
        /// UpdateDataVersion catches that.
        /// </summary>
        private static void UpdatePasswordEncryption(CacheDataset cds)
        {
            if (cds.Data.ContainsKey("User"))
            {
                foreach (Dictionary<string, object> dr in cds.Data["User"])
                {
                    string fromPassword = (string)dr["Password"];
                    string toPassword = TeldaliaEncryption.GetMd5Hash(fromPassword);
                    dr["Password"] = toPassword;
                    Console.WriteLine("Password updated for User " + dr["UserName"]);
                }
            }

            if (cds.Data.ContainsKey("StorageServer"))
            {
                foreach (Dictionary<string, object> dr in cds.Data["StorageServer"])
                {
                    string fromPassword = (string)dr["RemotePassword"];
                    string toPassword = TeldaliaEncryption.GetMd5Hash(fromPassword);
                    dr["RemotePassword"] = toPassword;
                    Console.WriteLine("Password updated for Storage Server " + dr["Name"]);
                }
            }
        }

        /// <summary>
        /// Copies OrgGroup IDs into CustomGroup ID fields and marks every row as a plain custom
        /// group. The same list object is then also stored under CustomGroup, so both keys share
        /// the same row dictionaries.
        /// </summary>
        private static void UpdateOrgGroups(CacheDataset cds)
        {
            if (cds.Data.ContainsKey("OrgGroup"))
            {
                foreach (Dictionary<string, object> dr in cds.Data["OrgGroup"])
                {
                    dr["CustomGroupID"] = dr["OrgGroupID"];
                    dr["ParentCustomGroupID"] = dr["ParentOrgGroupID"];
                    // Dictionary.Add throws if a row already has GroupType, so this step expects
                    // rows from before the change.
                    dr.Add("GroupType", CustomGroupType.CustomGroup);
                }

                // Data.Add throws if the dataset already has a CustomGroup entry;
                // UpdateDataVersion catches that and skips the remaining steps.
                cds.Data.Add("CustomGroup", cds.Data["OrgGroup"]);

                // Devices
                if (cds.Data.ContainsKey("Device"))
                {
                    foreach (Dictionary<string, object> dr in cds.Data["Device"])
                    {
                        // Device rows must carry OrgGroupID, because the indexer throws on a
                        // missing key; ViewLayout and MapOrgGroup rows below are checked first and
                        // skipped when the key is absent.
                        dr["CustomGroupID"] = dr["OrgGroupID"];
                    }
                }

                // ViewLayout
                if (cds.Data.ContainsKey("ViewLayout"))
                {
                    foreach (Dictionary<string, object> dr in cds.Data["ViewLayout"])
                    {
                        if (dr.ContainsKey("OrgGroupID"))
                            dr["CustomGroupID"] = dr["OrgGroupID"];
                    }
                }

                // MapOrgGroup
                if (cds.Data.ContainsKey("MapOrgGroup"))
                {
                    foreach (Dictionary<string, object> dr in cds.Data["MapOrgGroup"])
                    {
                        if (dr.ContainsKey("OrgGroupID"))
                            dr["CustomGroupID"] = dr["OrgGroupID"];
                    }
                }
            }
        }

        /// <summary>
        /// Copies Location IDs into Site fields and registers the same list under Site. Device and
        /// Server rows are updated even when the dataset has no Location list.
        /// </summary>
        private static void UpdateLocations(CacheDataset cds)
        {
            if (cds.Data.ContainsKey("Location"))
            {
                foreach (Dictionary<string, object> dr in cds.Data["Location"])
                {
                    dr["SiteID"] = dr["LocationID"];
                    dr["SiteCityID"] = dr["LocationCityID"];
                }

                // As with CustomGroup, Add throws if a Site entry already exists.
                cds.Data.Add("Site", cds.Data["Location"]);
            }

            // Device
            if (cds.Data.ContainsKey("Device"))
            {
                foreach (Dictionary<string, object> dr in cds.Data["Device"])
                {
                    dr["SiteID"] = dr["LocationID"];
                }
            }

            // Server
            if (cds.Data.ContainsKey("Server"))
            {
                foreach (Dictionary<string, object> dr in cds.Data["Server"])
                {
                    dr["SiteID"] = dr["LocationID"];
                }
            }
        }        

        /// <summary>
        /// Collects action items whose ActionTypeID equals TriggerMacro and removes them in a
        /// second pass, because removing from a list while enumerating it would throw. Rows with a
        /// missing or non-int ActionTypeID are ignored by the empty catch.
        /// </summary>
        private static void DeleteMacros(CacheDataset cds)
        {
            List<Dictionary<string, object>> deleteList = new List<Dictionary<string, object>>();
            // A dataset without an ActionItem list throws here, and UpdateDataVersion catches it
            // before the version stamp runs.
            foreach (Dictionary<string, object> dr in cds.Data["ActionItem"])
            {
                try
                {
                    if ((int)dr["ActionTypeID"] == (int)ActionTypeEnum.TriggerMacro)
                    {
                        deleteList.Add(dr);
                    }
                }
                catch { }
            }
            foreach (Dictionary<string, object> dr in deleteList)
            {
                cds.Data["ActionItem"].Remove(dr);
            }
        }

        /// <summary>
        /// Sets the value of the first DBVersion row to the fixed version string in this method, or
        /// appends a new row when none exists. A SystemSetting list must be present.
        /// </summary>
        private static void UpdateVersionInSystemSettings(CacheDataset cds)
        {
            // Look for DBVersion system setting
            bool settingAdded = false;
            foreach (Dictionary<string, object> dr in cds.Data["SystemSetting"])
            {
                if (dr["Attribute"].ToString() == "DBVersion")
                {
                    dr["Value"] = "2015.08.27";
                    settingAdded = true;
                    break;
                }
            }
            if (!settingAdded)
            {
                Dictionary<string, object> dr = new Dictionary<string, object>();
                dr.Add("Attribute", "DBVersion");
                dr.Add("Value", "2015.08.27");
                cds.Data["SystemSetting"].Add(dr);
            }
        }

        /// <summary>
        /// Uses the same find-or-append pattern as UpdateVersionInSystemSettings, writing the
        /// application's current ClientCode setting.
        /// </summary>
        private static void UpdateClientCodeInSystemSettings(CacheDataset cds)
        {
            // Look for ClientCode system setting
            bool settingAdded = false;
            foreach (Dictionary<string, object> dr in cds.Data["SystemSetting"])
            {
                if (dr["Attribute"].ToString() == "ClientCode")
                {
                    dr["Value"] = GlobalProperties.GetApplicationSettingByName("ClientCode");
                    settingAdded = true;
                    break;
                }
            }
            if (!settingAdded)
            {
                Dictionary<string, object> dr = new Dictionary<string, object>();
                dr.Add("Attribute", "ClientCode");
                dr.Add("Value", GlobalProperties.GetApplicationSettingByName("ClientCode"));
                cds.Data["SystemSetting"].Add(dr);
            }
        }

        private static object GetSqlValueForColumn(ColumnSchema col, object value)
        {
            // do not allow null ids.
            if (value == null)
                value = DBNull.Value;

            // Any column whose name ends in ID, case-sensitively, and holds an int below 1 becomes
            // NULL: a UserID of 0 or -1 is written as NULL. Long values are not affected.
            if (col.ColumnName.EndsWith("ID") && value is int && (int)value < 1)
                value = DBNull.Value;

            // A time-only value keeps just its time of day on the fixed base date, so 14:30 on any
            // day becomes 14:30 on that base date.
            if (col.Attributes.IsTimeOnly)
            {
                if (value != DBNull.Value && (DateTime)value != DateTime.MinValue)
                {
                    DateTime baseDate = new DateTime(1900, 1, 1);
                    value = baseDate.AddTicks(((DateTime)value).TimeOfDay.Ticks);
                }
            }

            // A MinValue time-only value skips the step above and is handled here. Null or
            // MinValue dates become NULL when the column allows it; otherwise they become
            // SqlDateTime.MinValue, the earliest value SQL datetime accepts.
            if (col.IsDateTime && (value == DBNull.Value || (DateTime)value == DateTime.MinValue))
            {
                if (col.Attributes.AllowNull)
                    value = DBNull.Value;
                else
                {
                    // use min when date time is not allowed null
                    SqlDateTime sdt = SqlDateTime.MinValue;
                    value = sdt.Value;
                }
            }

            return value;
        }

        /// <summary>
        /// Its string arguments come in the order connection string, then database name, the
        /// reverse of the private overload. The connection string is retargeted to dbName.
        /// Constraints are dropped first so tables can go without foreign-key conflicts, then
        /// views, procedures and functions, then tables. Errors are appended to ERROR_FILE and
        /// rethrown.
        /// </summary>
        public static void DropAllObjects(string connString, string dbName, bool withLogTable)
        {
            SqlConnection connection = null;

            try
            {
                SqlConnectionStringBuilder settings = new SqlConnectionStringBuilder(connString);
                settings.InitialCatalog = dbName;
                connection = new SqlConnection(settings.ToString());
                connection.Open();

                // Each of these three steps commits its own transaction, so a failure in a later
                // step leaves the earlier drops in place.
                DropAllConstraints(connection);
                RemoveAllCodes(connection);
                DropAllTables(connection, withLogTable);
            }
            catch (Exception ex)
            {
                File.AppendAllText(PublicAPI.ERROR_FILE, ex.ToString());
                throw ex;
            }
            finally
            {
                if (connection != null)
                    connection.Close();
            }
        }

        /// <summary>
        /// Reads every user table with its summed row count from sys.partitions and drops those
        /// chosen in a single transaction. If any DROP fails, all of them roll back.
        /// </summary>
        private static void DropAllTables(SqlConnection connection, bool withLogTable)
        {
            SqlCommand command = new SqlCommand(
                "SELECT so.name, SUM(rows) FROM sys.partitions sp " +
                "inner join sys.objects so on so.object_id = sp.object_id " +
                "WHERE so.type = 'U' GROUP BY so.name ORDER BY so.name",
                connection);
            SqlDataReader reader = command.ExecuteReader();
            List<string> sqlCommand = new List<string>();

            try
            {
                if (!reader.HasRows)
                    return;

                string tableName = string.Empty;
                EntitySchema es = null;

                while (reader.Read())
                {
                    tableName = reader.GetString(0);
                    es = TeldaliaSchema.GetEntitySchemaByTableName(tableName);
                    // A table is kept only when withLogTable is false, it maps to a log table, and
                    // it holds rows. A log table with 10 rows survives; an empty log table or any
                    // unmapped table is dropped. The sum is only compared with zero.
                    if (withLogTable == true || es == null || es.IsLogTable == false || reader.GetInt64(1) <= 0)
                    {
                        sqlCommand.Add(string.Format("DROP TABLE [{0}]", tableName));
                    }
                }
            }
            finally
            {
                reader.Close();
            }

            // The reader is closed before the transaction starts, because the connection cannot
            // run other commands while a reader is open on it.
            DbTransaction transaction = connection.BeginTransaction();
            try
            {
                using (DbCommand dbCommand = connection.CreateCommand())
                {
                    dbCommand.Connection = connection;
                    dbCommand.CommandTimeout = 15;
                    dbCommand.Transaction = transaction;
                    dbCommand.CommandType = CommandType.Text;

                    foreach (string cmd in sqlCommand)
                    {
                        dbCommand.CommandText = cmd;
                        dbCommand.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
            catch (Exception ex)
            {
                if (transaction != null)
                    transaction.Rollback();
                throw ex;
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Lists views, procedures and scalar functions through the sysobjects compatibility view.
        /// The xtype codes are trimmed and upper-cased because xtype is a padded two-character
        /// column. Ordering by xtype drops functions first, then procedures, then views.
        /// </summary>
        private static void RemoveAllCodes(SqlConnection connection)
        {
            SqlCommand command = new SqlCommand(
                "SELECT so.name, so.xtype FROM sysobjects so " +
                "join sysusers su on so.uid = su.uid WHERE so.xtype = 'V' " +
                "OR so.xtype = 'FN' OR so.xtype = 'P' ORDER BY so.xtype, so.name",
                connection);
            SqlDataReader reader = command.ExecuteReader();
            List<string> sqlCommand = new List<string>();

            try
            {
                const string viewCode = "V";
                const string storedProcedureCode = "P";
                const string functionCode = "FN";
                if (!reader.HasRows)
                    return;

                while (reader.Read())
                {
                    switch (reader.GetString(1).Trim().ToUpper())
                    {
                        case storedProcedureCode:
                            sqlCommand.Add(string.Format("DROP PROCEDURE [{0}]", reader.GetString(0)));
                            break;
                        case functionCode:
                            sqlCommand.Add(string.Format("DROP FUNCTION [{0}]", reader.GetString(0)));
                            break;
                        case viewCode:
                            sqlCommand.Add(string.Format("DROP VIEW [{0}]", reader.GetString(0)));
                            break;
                    }
                }
            }
            finally
            {
                reader.Close();
            }

            // All collected drops run in one transaction, so a single failure rolls back every
            // drop in this step.
            DbTransaction transaction = connection.BeginTransaction();
            try
            {
                using (DbCommand dbCommand = connection.CreateCommand())
                {
                    dbCommand.Connection = connection;
                    dbCommand.CommandTimeout = 15;
                    dbCommand.Transaction = transaction;
                    dbCommand.CommandType = CommandType.Text;

                    foreach (string cmd in sqlCommand)
                    {
                        dbCommand.CommandText = cmd;
                        dbCommand.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
            catch (Exception ex)
            {
                if (transaction != null)
                    transaction.Rollback();
                throw ex;
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Collects foreign-key and default constraints on user tables. Ordering by type puts D
        /// before F, so defaults are dropped ahead of foreign keys, and all drops commit or roll
        /// back together.
        /// </summary>
        private static void DropAllConstraints(SqlConnection connection)
        {
            SqlCommand command = new SqlCommand("SELECT tab.name, cons.name " +
                "FROM sys.objects cons, sys.objects tab " +
                "where cons.type in ('F', 'D') and cons.parent_object_id=tab.object_id " +
                "and tab.type='U' " +
                "order by cons.type", connection);
            SqlDataReader reader = command.ExecuteReader();
            List<string> sqlCommand = new List<string>();

            try
            {
                if (!reader.HasRows)
                    return;

                while (reader.Read())
                {
                    sqlCommand.Add(string.Format("ALTER TABLE {0} DROP CONSTRAINT {1}",
                        reader.GetString(0), reader.GetString(1)));
                }
            }
            finally
            {
                reader.Close();
            }

            DbTransaction transaction = connection.BeginTransaction();
            try
            {
                using (DbCommand dbCommand = connection.CreateCommand())
                {
                    dbCommand.Connection = connection;
                    dbCommand.CommandTimeout = 15;
                    dbCommand.Transaction = transaction;
                    dbCommand.CommandType = CommandType.Text;

                    foreach (string cmd in sqlCommand)
                    {
                        dbCommand.CommandText = cmd;
                        dbCommand.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
            catch (Exception ex)
            {
                if (transaction != null)
                    transaction.Rollback();
                throw ex;
            }
            finally
            {
                reader.Close();
            }
        }
        #endregion
    }
}
