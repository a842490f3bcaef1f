using System;
using System.Collections.Generic;

using System.Data;
using System.ComponentModel;
using System.Data.Common;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;

using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using EventInstance = Teldalia.Common.EventSystem.EventInstance;

namespace Teldalia.Common.Data.Sql
{
	public class SqlDataService : IDbDataService, IDataLogSearch
	{
		private delegate bool ReconnectDelegate();
		
        private ISqlAdapter						sqlAdapter;
		// SQL transaction manager
		private SqlTransManager					transactionManager;
        //flag to represent whether the connection is still alive
		private bool							isConnectionAvailable = true;		
        private object							lockObj = new object();
		// timer to check possible connection problem
		private Timer							timerCheckConnection;
		//list to store all the pending change requests
		private List<Type>						pendingChangeRequests = new List<Type>();

        // For log search, log counter by day
        private int                             dayIntForLog = 0;
        private int                             dayCountForLog = 0;
        private object                          lockDayInfo = new object();

		// status of the main and sub mirroring database
		private MirroringPartnerState			mainDatabaseMirroringStatus = null;
		private MirroringPartnerState			subDatabaseMirroringStatus = null;

		// the database provider name
		private string							dbProviderName = string.Empty;

        private IDCounter logSearchIdCounter = new IDCounter();
        private Dictionary<int, IAsyncResult> logSearches = new Dictionary<int, IAsyncResult>();

        // the transaction timeout priod
        private int                             transactionTimePeriod = 0;

		public SqlDataService(string sqlConnectionString, int transactionTime, string providerName, ISqlAdapter adapter)
		{
            dbProviderName = providerName;
            // create the sql adapter
            this.sqlAdapter = adapter;
			// The adapter must be initialized before CreateTransactionManager reads its
			// ConnectionString.
			sqlAdapter.Initialize();

            transactionTimePeriod = transactionTime;

			// add event handler to support log driven model in cache layer
			CreateTransactionManager();
		}

		/// <summary>
		/// Idempotent; an existing manager is kept. The manager is built from the adapter, so the
		/// adapter must be initialized first. Its transaction events are forwarded to this
		/// service's own TransactionBegin and TransactionComplete subscribers.
		/// </summary>
		protected void CreateTransactionManager()
		{
			if (transactionManager != null)
				return;

            // use the transaction time from configuration file
            transactionManager = new SqlTransManager (sqlAdapter.ConnectionString, transactionTimePeriod, sqlAdapter);
			// hook event handlers for transaction events
			transactionManager.TransactionBegin += new TransactionEventHandler(transactionManager_TransactionBegin);
			transactionManager.TransactionsComplete += new TransactionEventHandler(transactionManager_TransactionsComplete);

		}

		/// <summary>
		/// Unhooks the forwarding handlers before disposing, so a disposed manager cannot raise
		/// events through this service. A new delegate instance removes the handler because
		/// delegates compare by target and method.
		/// </summary>
		protected void DeleteTransactionManager()
		{
			if (transactionManager == null)
				return;

			// unhook event handlers for transaction events
			transactionManager.TransactionBegin -= new TransactionEventHandler(transactionManager_TransactionBegin);
			transactionManager.TransactionsComplete -= new TransactionEventHandler(transactionManager_TransactionsComplete);
            transactionManager.Dispose();
            transactionManager = null;
		}

		#region IDataService implementation

		/// <summary>
		/// The transaction manager is released before the adapter it was built on.
		/// </summary>
		public void Dispose()
		{
            if (timerCheckConnection != null)
                timerCheckConnection.Dispose();

            DeleteTransactionManager();

			if (sqlAdapter != null)
				sqlAdapter.Dispose();
		}

		/// <summary>
		/// open the connection to the Data server
		/// </summary>
		public void OpenConnection()
		{
			// A connection already held by the transaction manager is reused.
			if(transactionManager.GetConnection() != null)
				return;

			SqlConnectionInfo connectionInfo = transactionManager.OpenNewConnection();
		}

		/// <summary>
		/// close the connection to the Data server
		/// </summary>
		public void CloseConnection()
		{
			if (transactionManager != null)
			    transactionManager.CloseConnection();
		}

        public DbSchema GetDBSchema()
        {
            return sqlAdapter.GetDBSchema();
        }

        public DbSchemaEx GetDBSchemaEx()
        {
            return sqlAdapter.GetDBSchemaEx();
        }

        /// <summary>
        /// Returns whether the passed View Interface Type is supported by the underlying Database Schema
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public bool IsViewSupported(Enum view)
        {
            // The adapter is asked by the enum member's name.
            return sqlAdapter.IsViewSupported(view.ToString());
        }

		/// <summary>
		/// Returns true if data service cannot add/modify data. 
		/// This is usually connected to log files. 
		/// True also means the data driven model is in use.
		/// </summary>
		public bool IsReadOnly { get { return false; } }

		/// <summary>
		/// This method is used by the network to add the entity to 
		/// the database and the cache and log if necessary.
		/// If an ID is 0 the Data Access layer should update the entity with the 
		/// ID returned by the services. 
		/// 
		/// The method returns the actual EntityID whether it was originally 
		/// 0 or not (service may have updated entity IDs).  Note that other 
		/// entity IDs in the entity may be updated too if AddEntity cascades.
		/// </summary>
		/// <param name="entityToAdd">Entity to be added to data source.</param>
		/// <returns>The (actually added) EntityID. Like entityToAdd.ID.</returns>
		public int AddEntity<T>(T entityToAdd) where T : TeldaliaBase
		{
            return AddEntity(entityToAdd, 0);
		}

		/// <summary>
		/// This method is used by the network to add the entity to 
		/// the database and the cache and log if necessary.
		/// If an ID is 0 the Data Access layer should update the entity with the 
		/// ID returned by the services. 
		/// 
		/// The method returns the actual EntityID whether it was originally 
		/// 0 or not (service may have updated entity IDs).  Note that other 
		/// entity IDs in the entity may be updated too if AddEntity cascades.
		/// </summary>
		/// <param name="entityToAdd">Entity to be added to data source.</param>
		/// <returns>The (actually added) EntityID. Like entityToAdd.ID.</returns>
		public int AddEntity<T>(T entityToAdd, int transID) where T : TeldaliaBase
		{
            // Adds one row. When the schema has a software identity column, its next value is
            // taken from the schema before the insert and bound to that column. Only writable,
            // supported columns that the insert command actually declares as parameters are bound.
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute AddEntity because the DB is currently not available");

            int retVal = 0;

            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
            if (schema.IsUnsupported)
                throw new InvalidOperationException(string.Format("Cannot execute UpdateEntityField because the Entity type is not supported in Database : {0}", schema.TableName));

            bool bIsNewConnection = false;
            SqlConnectionInfo connectionInfo = GetConnection(transID, out bIsNewConnection);

            DbConnection connection = connectionInfo.SqlConnection;
            try
            {
                DbCommand insertCommand = sqlAdapter.GetInsertCommand(typeof(T));
                insertCommand.Connection = connection;

                if (connectionInfo.SqlTransaction != null)
                    insertCommand.Transaction = connectionInfo.SqlTransaction;

                int swIdentity = 0;

                if (schema.HaveSWIdentityColumn)
                {
                    swIdentity = schema.GetNextSWIdentity();
                }

                foreach(ColumnSchema columnSchema in schema.ColumnSchemas)
                {                   
                    if(!columnSchema.Attributes.IsReadOnly &&
                       !columnSchema.IsUnsupported &&
                       insertCommand.Parameters.Contains("@" + columnSchema.ColumnName))
                    {
                        DbParameter param = insertCommand.Parameters["@" + columnSchema.ColumnName];
                        object value = null;

                        if(columnSchema.IsSWIdentity)
                        {
                            value = sqlAdapter.GetColumnValue(columnSchema, swIdentity);
                        }
                        else
                        {
                            value = sqlAdapter.GetColumnValue(columnSchema, 
                                                columnSchema.Property.GetValue(entityToAdd, null));
                        }

                        param.Value = value;

                        // A primary key supplied by the entity wins. The cast requires
                        // GetColumnValue to return a boxed int for the key column.
                        if(columnSchema.Attributes.IsPrimaryKey)
                            retVal = (int)value;
                    }
                }

                object execValue = insertCommand.ExecuteScalar();

                // With no supplied key, the value returned by ExecuteScalar is used. For example,
                // a key of 0 and a returned 42 give 42. When both are 0 or null, the method
                // returns 0 and the entity is left untouched.
                if (retVal > 0 || execValue != null)
                {
                    retVal = retVal > 0 ? retVal : Convert.ToInt32(execValue);

                    // An entity that already has an ID goes through SetEntityID; a new one only
                    // has its ID property set.
                    if (entityToAdd.ID > 0)
                        entityToAdd.SetEntityID(retVal);
                    else
                        entityToAdd.ID = retVal;
                }
            }
            catch(Exception ex) 
            {
                LogWriter.WriteLogEntry(ex);
                if(sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
                throw (ex);
            }
            finally
            {
                // Only connections opened by this call are closed; a transaction's connection
                // stays open.
                if (bIsNewConnection) connection.Close();
            }

                return retVal;
		}

		/// <summary>
		/// Deletes the entity from the data source and cache and writes to the log if necessary.
		/// </summary>
        /// <param name="entityID">Entity to be deleted from data source.</param>
		public void DeleteEntity<T>(int entityID) where T : TeldaliaBase
		{
			DeleteEntity<T>(entityID, 0);
        }

		/// <summary>
		/// Deletes the entity from the data source and cache and writes to the log if necessary.
		/// </summary>
        /// <param name="entityID">Entity to be deleted from data source.</param>
        public void DeleteEntity<T>(int entityID, int transID) where T : TeldaliaBase
        {
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute DeleteEntity because the DB is currently not available");

            bool bIsNewConnection = false;
            SqlConnectionInfo connectionInfo = GetConnection(transID, out bIsNewConnection);

            DbConnection connection = connectionInfo.SqlConnection;
            try
            {
                DbCommand deleteCommand = sqlAdapter.GetDeleteCommand(typeof(T));
                deleteCommand.Connection = connection;

                if (connectionInfo.SqlTransaction != null)
                    deleteCommand.Transaction = connectionInfo.SqlTransaction;

                deleteCommand.Parameters["@ID"].Value = entityID;
                deleteCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                if (sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
                throw (ex);
            }
            finally
            {
                if (bIsNewConnection) connection.Close();
            }
        }

		/// <summary>
		/// This method is used by the network to delete the entity from 
		/// the database and the cache and update the log if necessary.
		/// </summary>
		/// <param name="entityID">Entity to be deleted from data source.</param>
		/// <param name="useCascadingDeletes">True if related data should be deleted.  The service will implement this if useCascadingDeletes is true.</param>
		public void DeleteEntity<T>(int entityID, bool useCascadingDeletes) where T : TeldaliaBase
		{
			// Rejected before any database access, so a cascading request never partly deletes.
			if (useCascadingDeletes)
			{
				throw new NotImplementedException("Cascading deletes not supported by this service.");
			}

			DeleteEntity<T>(entityID);
		}

		/// <summary>
		/// This method is used by the network to delete the entity from 
		/// the database and the cache and update the log if necessary.
		/// </summary>
		/// <param name="entityID">Entity to be deleted from data source.</param>
		/// <param name="useCascadingDeletion">True if related data should be deleted.  The service will implement this if useCascadingDeletion is true.</param>
		public void DeleteEntity<T>(int entityID, int transID, bool useCascadingDeletion) where T : TeldaliaBase
		{
			// Rejected before any database access, so a cascading request never partly deletes.
			if (useCascadingDeletion)
			{
				throw new NotImplementedException("Cascading deletes not supported by this service.");
			}

			DeleteEntity<T>(entityID, transID);
		}

		/// <summary>
		/// This method is used by the network to update the entity in 
		/// the cache and database and update the log if necessary.
		/// 
		/// NOTE: If the entity is already in the cache the service 
		/// should update the entity in the cache rather than replace the
		/// instance; which would mean the objects refereced by the client
		/// would not reflect the entity update without a new fetch.
		/// 
		/// NOTE: ALSO If the entity is in the cache, the implementing data 
		/// service can return the exact same reference it recieved.  This 
		/// way the client has some idea the entity is in the cache (and does
		/// not need to follow up with 'refreshEntitiesInList').
		/// 
		/// </summary>
		/// <param name="entityToUpdate">The state of the entity 
		/// at call time is when the entity was in the service's 
		/// (general workstation, local, whatever) cache that should
		/// be broadcast out to the 'network'.</param>
		public void UpdateEntity<T>(T entityToUpdate) where T : TeldaliaBase
		{
            UpdateEntity<T>(entityToUpdate, 0);
		}

		/// <summary>
		/// This method is used by the network to update the entity in 
		/// the cache and database and update the log if necessary.
		/// 
		/// NOTE: If the entity is already in the cache the service 
		/// should update the entity in the cache rather than replace the
		/// instance; which would mean the objects refereced by the client
		/// would not reflect the entity update without a new fetch.
		/// 
		/// NOTE: ALSO If the entity is in the cache, the implementing data 
		/// service can return the exact same reference it recieved.  This 
		/// way the client has some idea the entity is in the cache (and does
		/// not need to follow up with 'refreshEntitiesInList').
		/// 
		/// </summary>
		/// <param name="entityToUpdate">The state of the entity 
		/// at call time is when the entity was in the service's 
		/// (general workstation, local, whatever) cache that should
		/// be broadcast out to the 'network'.</param>
		public void UpdateEntity<T>(T entityToUpdate, int transID) where T : TeldaliaBase
		{
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute UpdateEntity because the DB is currently not available");

            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
            if (schema.IsUnsupported)
                throw new InvalidOperationException(string.Format("Cannot execute UpdateEntityField because the Entity type is not supported in Database : {0}", schema.TableName));
           
            bool bIsNewConnection = false;
            SqlConnectionInfo connectionInfo = GetConnection(transID, out bIsNewConnection);

            DbConnection connection = connectionInfo.SqlConnection;

            try
            {
                // Binds every column except identity, software identity, primary key, read-only
                // and unsupported ones. The update command must declare a parameter for each bound
                // column, or the indexer throws. The row is matched on @ID.
                DbCommand updateCommand = sqlAdapter.GetUpdateCommand(typeof(T));
                updateCommand.Connection = connection;

                if (connectionInfo.SqlTransaction != null)
                    updateCommand.Transaction = connectionInfo.SqlTransaction;

                foreach (ColumnSchema columnSchema in schema.ColumnSchemas)
                {
                    if (!columnSchema.IsIdentity &&
                        !columnSchema.IsSWIdentity && 
						!columnSchema.Attributes.IsPrimaryKey &&
                        !columnSchema.Attributes.IsReadOnly &&
                        !columnSchema.IsUnsupported)
                    {
                        object value = sqlAdapter.GetColumnValue(columnSchema,
                                            columnSchema.Property.GetValue(entityToUpdate, null));

                        updateCommand.Parameters["@" + columnSchema.ColumnName].Value = value;
                    }
                }

                updateCommand.Parameters["@ID"].Value = entityToUpdate.ID;
                updateCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                if (sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
                throw (ex);
            }
            finally
            {
                if (bIsNewConnection) connection.Close();
            }
		}

		/// <summary>
		/// This method is used by the network to update the value of a 
		/// single property/field of the entity in the cache and database 
		/// and update the log if necessary.
		/// </summary>
		public void UpdateEntityField<T>(int entityID, EntityField field, object value) where T : TeldaliaBase
		{
            UpdateEntityField<T>(entityID, field, value, 0);
		}

		/// <summary>
		/// This method is used by the network to update the value of a 
		/// single property/field of the entity in the cache and database 
		/// and update the log if necessary.
		/// </summary>
		public void UpdateEntityField<T>(int entityID, EntityField field, object value, int transID) where T : TeldaliaBase
		{
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute UpdateEntityField because the DB is currently not available");

            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
            if (schema.IsUnsupported)
                throw new InvalidOperationException(string.Format("Cannot execute UpdateEntityField because the Entity type is not supported in Database : {0}", schema.TableName));

            bool bIsNewConnection = false;
            SqlConnectionInfo connectionInfo = GetConnection(transID, out bIsNewConnection);

            DbConnection connection = connectionInfo.SqlConnection;

            try
            {
                // Updates one column. The {FIELD} placeholder in the adapter's command text is
                // replaced with the adapter-formatted column name, and the value is bound through
                // a parameter added here with the column's SQL type.
                DbCommand updateCommand = sqlAdapter.GetUpdateFieldCommand(typeof(T));
                updateCommand.Connection = connection;

                if (connectionInfo.SqlTransaction != null)
                    updateCommand.Transaction = connectionInfo.SqlTransaction;

                ColumnSchema column = schema.GetColumnByEntityField(field);
                // This check runs inside the try block, so an unsupported column is logged before
                // the exception reaches the caller.
                if (column.IsUnsupported)
                    throw new InvalidOperationException(string.Format("Cannot execute UpdateEntityField because the Entity type is not supported in Database Table : {0}",
                                                                        schema.TableName + "." + column.ColumnName));

                updateCommand.CommandText = updateCommand.CommandText.Replace("{FIELD}", sqlAdapter.ColumnName(schema.TableName,column.ColumnName));

                updateCommand.Parameters["@ID"].Value = entityID;
                updateCommand.Parameters.Add(sqlAdapter.CreateDbParameter("@VALUE", column.SqlDataType));

                updateCommand.Parameters["@Value"].Value = sqlAdapter.GetColumnValue(column, value);
                updateCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                if (sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
                throw (ex);
            }
            finally
            {
                if (bIsNewConnection) connection.Close();
            }
		}


        /// <summary>
        /// Retrives the List of Entities from the Database.
        /// </summary>
        /// <returns></returns>
        public SortedBindingList<T> GetEntityList<T>() where T : TeldaliaBase
        {
            // On failure, the error is logged and the exception is passed on to the caller.
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute GetEntityList because the DB is currently not available");

            EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
            if (schema.IsUnsupported)
                throw new InvalidOperationException("Cannot execute UpdateEntityField because the Entity type is not supported in Database");
            
            try
            {
				SortedBindingList<T> list = new SortedBindingList<T>();

                bool bIsNewConnection = false;
                SqlConnectionInfo connectionInfo = GetConnection(0, out bIsNewConnection);

                //create temp build objects
                DbConnection connection = connectionInfo.SqlConnection;
                try
                {
                    DbCommand selectCommand = sqlAdapter.GetSelectCommand(typeof(T));
                    selectCommand.Connection = connection;

                    if (connectionInfo.SqlTransaction != null)
                        selectCommand.Transaction = connectionInfo.SqlTransaction;

                    using (DbDataReader reader = selectCommand.ExecuteReader())
                    {
                        try
                        {
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    T instance = Activator.CreateInstance<T>();
                                    instance.LoadFromDataReader(reader);
                                    list.Add(instance);
                                }
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
                finally
                {
                    if (bIsNewConnection)
                        connection.Close();
                }
                return list;
            }
            catch(Exception ex) 
            {
                LogWriter.WriteLogEntry(ex);
                if(sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
                throw (ex);
            }
        }

        // non-generic version of GetEntityList ...
        public ISortedBindingList GetEntityListByType(EntityType entityType)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Executes the given SQL statement and returns the resulting rows
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public TableDataset GetDatasetFromDB( string sql )
        {
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute FindEntityByID because the DB is currently not available");

            TableDataset tableData = new TableDataset();

            try
            {
                bool bIsNewConnection = false;
                SqlConnectionInfo connectionInfo = GetConnection(0, out bIsNewConnection);

                //create temp build objects
                DbConnection connection = connectionInfo.SqlConnection;
                try
                {
                    DbCommand selectCommand = sqlAdapter.CreateDbCommand();
                    selectCommand.Connection = connection;
                    selectCommand.CommandText = sql;

                    if (connectionInfo.SqlTransaction != null)
                    {
                        selectCommand.Transaction = connectionInfo.SqlTransaction;
                    }

                    using (DbDataReader reader = selectCommand.ExecuteReader(System.Data.CommandBehavior.SingleResult))
                    {
                        try
                        {
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    Dictionary<string, object> dtFields = new Dictionary<string, object>();
                                    for (int jj = 0; jj < reader.FieldCount; jj++)
                                    {
                                        dtFields.Add(reader.GetName(jj), reader.GetValue(jj));
                                    }

                                    tableData.Data.Add(dtFields);
                                }
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
                finally
                {
                    if (bIsNewConnection)
                        connection.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                if (sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
                throw (ex);
            }

            return tableData;
        }

        /// <summary>
        /// Retrives the specifed Entity by it's Type and ID from the Database
        /// </summary>
        /// <param name="entityType"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public TeldaliaBase FindEntityByType( EntityType entityType, int id )
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Retrives the specifed Entity by it's Type and ID from the Database
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public T FindEntityByID<T>(int id) where T : TeldaliaBase
        {
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute FindEntityByID because the DB is currently not available");
            
            T instance = default(T);
            try
            {
                bool bIsNewConnection = false;
                SqlConnectionInfo connectionInfo = GetConnection(0, out bIsNewConnection);

                //create temp build objects
                DbConnection connection = connectionInfo.SqlConnection;
                try
                {
                    DbCommand selectCommand = sqlAdapter.GetSelectByIDCommand(typeof(T));
                    // For soft-deleted tables, the condition is appended to the adapter's
                    // select-by-ID text, which must already end in a WHERE clause. The rebuilt
                    // command has none of the adapter's parameters, so @ID is added again.
                    if(TeldaliaSchema.GetEntitySchema<T>().HasIsDeleted)
                    {
                        selectCommand = sqlAdapter.CreateDbCommand(selectCommand.CommandText + " AND " + sqlAdapter.ColumnName("IsDeleted") + " = 0");
                        selectCommand.Parameters.Add(sqlAdapter.CreateDbParameter("@ID", SqlDbType.Int));
                    }
                    selectCommand.Connection = connection;

                    if (connectionInfo.SqlTransaction != null)
                    {
                        selectCommand.Transaction = connectionInfo.SqlTransaction;
                    }

                    selectCommand.Parameters["@ID"].Value = id;

                    using (DbDataReader reader = selectCommand.ExecuteReader(System.Data.CommandBehavior.SingleResult))
                    {
                        try
                        {
                            // Only the first row is read; further matches are ignored.
                            if (reader.HasRows && reader.Read())
                            {
                                instance = Activator.CreateInstance<T>();
                                instance.LoadFromDataReader(reader);
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
                finally
                {
                    if (bIsNewConnection)
                        connection.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                if (sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
                throw (ex);
            }

            return instance;
        }

        /// <summary>
        /// Retrives the specifed Entity by it's Type and ID from the Database
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public T FindEntityInDB<T>(int id) where T : TeldaliaBase
        {
            // Same lookup as FindEntityByID but without the IsDeleted filter, so soft-deleted rows
            // are also returned.
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute FindEntityByID because the DB is currently not available");

            T instance = default(T);
            try
            {
                bool bIsNewConnection = false;
                SqlConnectionInfo connectionInfo = GetConnection(0, out bIsNewConnection);

                //create temp build objects
                DbConnection connection = connectionInfo.SqlConnection;
                try
                {
                    DbCommand selectCommand = sqlAdapter.GetSelectByIDCommand(typeof(T));
                    selectCommand.Connection = connection;

                    if (connectionInfo.SqlTransaction != null)
                    {
                        selectCommand.Transaction = connectionInfo.SqlTransaction;
                    }

                    selectCommand.Parameters["@ID"].Value = id;

                    using (DbDataReader reader = selectCommand.ExecuteReader(System.Data.CommandBehavior.SingleResult))
                    {
                        try
                        {
                            if (reader.HasRows && reader.Read())
                            {
                                instance = Activator.CreateInstance<T>();
                                instance.LoadFromDataReader(reader);
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
                finally
                {
                    if (bIsNewConnection)
                        connection.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                if (sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
                throw (ex);
            }

            return instance;
        }

        /// <summary>
        /// Finds the first row whose column for propertyName equals criteria. For soft-deleted
        /// tables, the adapter's select text is expected to already carry a WHERE clause, so the
        /// condition is joined with AND; otherwise it starts the WHERE clause.
        /// </summary>
        public T FindEntity<T>(string propertyName, object criteria) where T : TeldaliaBase
        {
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute FindEntityByID because the DB is currently not available");

            T instance = default(T);
            try
            {
                bool bIsNewConnection = false;
                SqlConnectionInfo connectionInfo = GetConnection(0, out bIsNewConnection);

                //create temp build objects
                DbConnection connection = connectionInfo.SqlConnection;
                try
                {
                    DbCommand selectCommand = sqlAdapter.GetSelectCommand(typeof(T));
                    EntitySchema schema = TeldaliaSchema.EntitySchemas[typeof(T).Name];
                    ColumnSchema column = schema.GetColumnByName(propertyName);

                    string connector = schema.HasIsDeleted ? " AND " : " WHERE ";

                    string commandString = selectCommand.CommandText + connector + sqlAdapter.ColumnName(schema.TableName, column.ColumnName) + " = @ColumnValue";
                    selectCommand = sqlAdapter.CreateDbCommand(commandString);
                    selectCommand.Parameters.Add(sqlAdapter.CreateDbParameter("@ColumnValue", column.SqlDataType));

                    selectCommand.Parameters["@ColumnValue"].Value = criteria;
                    selectCommand.Connection = connection;
                    if (connectionInfo.SqlTransaction != null)
                        selectCommand.Transaction = connectionInfo.SqlTransaction;

                    using (DbDataReader reader = selectCommand.ExecuteReader(System.Data.CommandBehavior.SingleResult))
                    {
                        try
                        {
                            if (reader.HasRows && reader.Read())
                            {
                                instance = Activator.CreateInstance<T>();
                                instance.LoadFromDataReader(reader);
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
                finally
                {
                    if (bIsNewConnection)
                        connection.Close();
                }
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                if (sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
                throw (ex);
            }

            // A row that loads with an ID of 0 or less is treated as not found.
            return ((instance != null) && (instance.ID <= 0)) ? default(T) : instance;
        }

		/// <summary>
		/// Get views from db
		/// </summary>
        /// <param name="includeStateData"></param>
		/// <returns>CacheDataset</returns>
        public CacheDataset GetDataDictionary(bool includeStateData)
        {
	        throw new NotImplementedException();
        }

        /// <summary>
        /// Retrives a list of Entities from the database filtered by using the supplied criteria array
        /// </summary>
        /// <param name="filterCriteria"></param>
        /// <returns></returns>
        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriteria,
                                                ListSortDirection? sortDirection, EntityField? sortField) where T : TeldaliaBase
        {
            // Convenience overload without paging; the total count, max ID and joined lists are
            // discarded.
            int totalCount, maxID;
            object[] joins = new object[0];
            return GetFilteredEntityList<T>(filterCriteria, sortDirection, sortField, null, null, out totalCount, out maxID, ref joins);
        }

        /// <summary>
        /// Retrives a list of Entities from the database filtered by using the supplied criteria array
        /// </summary>
        public SortedBindingList<T> GetFilteredEntityList<T>(EntityFilterCriteria[] filterCriterias,
                                                                   ListSortDirection? sortDirection, 
                                                                   EntityField? sortField,
                                                                   int? pageSize,
                                                                   int? pageIndex,
                                                                   out int totalCount,
                                                                   out int maxID,
                                                                   ref object[] joinedLists) where T : TeldaliaBase
        {
            return sqlAdapter.GetFilteredEntityList<T>(filterCriterias, sortDirection, sortField, pageSize, pageIndex,
                out totalCount, out maxID, ref joinedLists);
        }

		/// <summary>
		/// Returns the permission manager.
		/// </summary>
		public PermissionManager PermissionManager
		{
			get { throw new NotSupportedException();}
		}

		/// <summary>
		/// Return true/false if user is permitted to access this entity.
		/// </summary>
		/// <param name="entity"></param>
		/// <param name="userID"></param>
		public bool IsPermittedEntity(TeldaliaBase entity, int userID)
		{
            throw new NotSupportedException();
        }
        
		/// <summary>
		/// This method refreshes the cache by pulling all the changes from the database and syncronizing the cache
		/// </summary>
		public void RefreshChanges() 
		{
            throw new NotSupportedException();
        }
		/// <summary>
		/// Update the Cache based on the custom methor passed as parameter
		/// </summary>
		/// <param name="criteriaUpdateCustomFieldMethod"></param>
		/// <returns></returns>
        public void RefreshChanges(Predicate<TeldaliaBase> criteriaUpdateCustomFieldMethod)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the LicenseManager.
        /// </summary>
        public LicenseManager LicenseManager
        { 
            get { throw new NotSupportedException();}
        }
        #endregion

        #region IDataChangeNotification Members
        /// <summary>
        /// Public event to notify changes made to a entity collections, firing an event whenever changes are pushed to the cache
        /// </summary>
        public event EntityListChangeHandler DataChanged;

		protected void OnDataChanged(Type entityType, EntityListChangedEventArgs e)
		{
			if (DataChanged != null)
				DataChanged(this, entityType, e);
		}

		/// <summary>
		/// Returns an IDataChangeReceiver for the specified type of entity.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public IDataChangeReceiver GetDataChangeByEntity<T>() where T : TeldaliaBase
		{
			throw new NotImplementedException();
        }

		/// <summary>
		/// Returns an IDataChangeReceiver for the specified type of entity.
		/// </summary>
		/// <param name="entityType"></param>
		/// <returns></returns>
		public IDataChangeReceiver GetDataChangeByEntity(Type entityType)
		{
			throw new NotImplementedException();
		}
        #endregion

        #region IDataTransactable Members
 
		public int BeginTransaction()
		{
			return transactionManager.BeginNewTransaction();
		}

		public void CommitTransaction(int transID)
		{
            transactionManager.Commit(transID);
		}

		public void RollbackTransaction(int transID)
		{
            transactionManager.Rollback(transID);
		}
 
		/// <summary>
		/// Public event to notify transaction state has been changed
		/// </summary>
		public event TransactionEventHandler TransactionBegin;

		protected void OnTransactionBegin(TransactionEventArgs e)
		{
			if (TransactionBegin != null)
				TransactionBegin(this, e);
		}

		public event TransactionEventHandler TransactionComplete;

		protected void OnTransactionComplete(TransactionEventArgs e)
		{
			if (TransactionComplete != null)
				TransactionComplete(this, e);
		}
       #endregion

        #region Transaction event handling

		private void transactionManager_TransactionBegin(object sender, TransactionEventArgs e)
		{
			OnTransactionBegin(e);
		}

		private void transactionManager_TransactionsComplete(object sender, TransactionEventArgs e)
		{
			OnTransactionComplete(e);
		}
		
		#endregion

        #region IDbDataService Implementation

        public ISqlAdapter SqlAdapter
        {
            get { return sqlAdapter; }
        }

        public string DataSource
        {
            get ;
            set;
        }

        public string DatabaseName
        {
            get ;
            set ;
        }

        /// <summary>
        /// Notifies if connection to database is lost
        /// </summary>
        public event EventHandler ConnectionLost;

        protected void OnConnectionLost()
        {
            if (ConnectionLost != null)
                ConnectionLost(this, new EventArgs());
        }

        /// <summary>
        /// Notifies if connection to database is restored
        /// </summary>
        public event EventHandler ConnectionRestored;

        protected void OnConnectionRestored()
        {
            if (ConnectionRestored != null)
                ConnectionRestored(this, new EventArgs());
        }

        /// <summary>
        /// Notifies if error occurs on the main database mirroring
        /// </summary>
        public event EventHandler MainDatabaseMirroringError;

        protected void OnMainDatabaseMirroringError()
        {
            if (MainDatabaseMirroringError != null)
                MainDatabaseMirroringError(this, new EventArgs());
        }

        /// <summary>
        /// Notifies if error occurs on the sub database mirroring
        /// </summary>
        public event EventHandler SubDatabaseMirroringError;

        protected void OnSubDatabaseMirroringError()
        {
            if (SubDatabaseMirroringError != null)
                SubDatabaseMirroringError(this, new EventArgs());
        }

        // provider name
        public string ProviderName
        {
            get
            {
                return this.dbProviderName;
            }
        }

        // return true if need database mirroring
        public bool IsDatabaseMirroring
        {
            get
            {
                return sqlAdapter.IsDatabaseMirroring;
            }
        }

        public MirroringPartnerState MainDatabaseMirroringStatus
        {
            get 
            {
                return mainDatabaseMirroringStatus;
            }
        }

        public MirroringPartnerState SubDatabaseMirroringStatus
        {
            get 
            {
                return subDatabaseMirroringStatus;
            }
        }

		/// <summary>
		/// Starts the background connection and mirroring check.
		/// </summary>
		public void InitializeDataService()
		{
            // first check after 2 seconds, since the SQL server may not be established yet,
            // then check every 5 seconds
            timerCheckConnection = new Timer(new TimerCallback(VerifyConnection), null, 2000, 5000);
        }

        /// <summary>
        /// On success, DatabaseName and DataSource are copied from the adapter.
        /// </summary>
        public bool CanAccessDatabase()
        {
            bool access = sqlAdapter.CanAccessDatabase();

            if (access)
            {
                this.DatabaseName = sqlAdapter.DatabaseName;
                this.DataSource = sqlAdapter.DataSource;
            }

            return access;
        }

        /// <summary>
        /// Calls UpdateEventDayInfo first so the day number is current, and throws while the
        /// database is unavailable.
        /// </summary>
        public int GetDayIntForLog()
        {
            UpdateEventDayInfo();
            return dayIntForLog;
        }

        /// <summary>
        /// Returns a 1-based sequence number for the current day. The update and the increment
        /// run under the same lock.
        /// </summary>
        public int GetNextDayCountForLog()
        {
            lock (lockDayInfo)
            {
                UpdateEventDayInfo();
                return ++dayCountForLog;
            }
        }

        /// <summary>
        /// Keeps the per-day log counter in step with the database. The day number is the whole
        /// days from the fixed base date to local now; for example, a moment ten and a half days
        /// after the base gives 10.
        /// </summary>
        protected void UpdateEventDayInfo()
        {
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute query statements for get last event day information because the DB is currently not available");

            lock (lockDayInfo)
            {
                DateTime baseDateTime = new DateTime(2000, 1, 1);

                int daysSince2000 = (DateTime.Now - baseDateTime).Days;

                // Recounts from the database when the cache is unset (0 or less) or the clock has
                // gone back to an earlier day. The counter is then the number of EventLog rows
                // plus ActionLog rows already stored for that day. For example, 5 event rows and 3
                // action rows give 8, so the next count is 9.
                if (this.dayIntForLog <= 0 || daysSince2000 < dayIntForLog)
                {
                    dayIntForLog = daysSince2000;
                    dayCountForLog = 0;

                    bool bIsNewConnection = false;
                    // -1 always uses a fresh connection, never a caller's transaction.
                    SqlConnectionInfo connectionInfo = GetConnection(-1, out bIsNewConnection);

                    //create temp build objects
                    DbConnection connection = connectionInfo.SqlConnection;
                    try
                    {
                        object objValue = null;

                        EntitySchema schema = TeldaliaSchema.EntitySchemas[EntityType.EventLog.ToString()];
                        DbCommand command = sqlAdapter.CreateDbCommand(string.Format("SELECT COUNT({0}) FROM {1} WHERE {2} = {3}", sqlAdapter.ColumnName(schema.TableName, "EventLogID"), sqlAdapter.TableName(schema.TableName), sqlAdapter.ColumnName(schema.TableName, "DayInt"), dayIntForLog));
                        command.Connection = connection;
                        objValue = command.ExecuteScalar();

                        // A count of 0 keeps the counter at 0.
                        if (objValue != DBNull.Value)
                            dayCountForLog = Convert.ToInt32(objValue);

                        schema = TeldaliaSchema.EntitySchemas[EntityType.ActionLog.ToString()];
                        command = sqlAdapter.CreateDbCommand(string.Format("SELECT COUNT({0}) FROM {1} WHERE {2} = {3}", sqlAdapter.ColumnName(schema.TableName, "ActionLogID"), sqlAdapter.TableName(schema.TableName), sqlAdapter.ColumnName(schema.TableName, "DayInt"), dayIntForLog));
                        command.Connection = connection;
                        objValue = command.ExecuteScalar();

                        if (objValue != DBNull.Value)
                            dayCountForLog += Convert.ToInt32(objValue);
                    }
                    catch (Exception ex)
                    {
                        LogWriter.WriteLogEntry(ex);
                        if (sqlAdapter.CheckConnectionLost(ex))
                            HandleConnectionLoss();
                        throw (ex);
                    }
                    finally
                    {
                        if (bIsNewConnection)
                            connection.Close();
                    }
                }

                // A move to a later day resets the counter to 0 without querying, on the
                // assumption that the new day has no rows yet.
                if (this.dayIntForLog < daysSince2000)
                {
                    dayIntForLog = daysSince2000;
                    dayCountForLog = 0;
                }
            }
        }

        /// <summary>
        /// Replaces DBNull with a type default: 0 for int, an empty string for string and
        /// DateTime.MinValue for DateTime. Any other type gives null.
        /// </summary>
        private object ConvertFieldValue(DbDataReader reader, int fieldIndex)
        {
            if (reader.GetValue(fieldIndex) != DBNull.Value)
                return reader.GetValue(fieldIndex);

            if (reader.GetFieldType(fieldIndex) == typeof(int))
                return 0;

            if (reader.GetFieldType(fieldIndex) == typeof(string))
                return string.Empty;

            if (reader.GetFieldType(fieldIndex) == typeof(DateTime))
                return DateTime.MinValue;

            return null;
        }

        #endregion

        #region IDataLogSearch Implementation

        public int StartEventLogSearch(EventSearchCriteria criteria, UserPermissionManager permission,
                                       LogSearchCallback callback)
        {
            return sqlAdapter.StartEventLogSearch(criteria, permission, callback);
        }

        public int StartSystemLogSearch(LogSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback)
        {
            return sqlAdapter.StartSystemLogSearch(criteria, permission, callback);
        }

        public int StartRecognitionLogSearch(RecognitionSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback)
        {
            return sqlAdapter.StartRecognitionLogSearch(criteria, permission, callback);
        }

        public int StartFailoverHistorySearch(int maxResultCount, int failoverSSID, int deviceID, LogSearchCallback callback)
        {
            return sqlAdapter.StartFailoverHistorySearch(maxResultCount, failoverSSID, deviceID, callback);
        }

        public int StartFailoverDeviceSearch(int maxResultCount, LogSearchCallback callback)
        {
            return sqlAdapter.StartFailoverDeviceSearch(maxResultCount, callback);
        }
        
        public int StartGISSOSEventSearch(GISSOSEventSearchCriteria criteria, UserPermissionManager permission, LogSearchCallback callback)
        {
            return sqlAdapter.StartGISSOSEventSearch(criteria, permission, callback);
        }

        public void StopLogSearch(int searchID)
        {
            sqlAdapter.StopLogSearch(searchID);
        }

        public SortedBindingList<SystemEvent> PerformSystemLogSearch(LogSearchCriteria criteria)
        {
            return sqlAdapter.PerformSystemLogSearch(criteria);
        }

        public SortedBindingList<EventInstance> PerformEventSearch(EventSearchCriteria criteria, List<int> siteIDs)
        {
            return sqlAdapter.PerformEventSearch(criteria, siteIDs);
        }

        #endregion

        #region Direct table access

        /// <summary>
        /// Retrives all rows of the entity table, loading each entity safely
        /// </summary>
        /// <param name="includeDeletedData">true to include rows flagged as deleted</param>
        /// <returns></returns>
        public SortedBindingList<T> GetSafeEntityList<T>(bool includeDeletedData) where T : TeldaliaBase
        {
            // Reads the table directly, with SafeLoadFromDataReader. Rows flagged IsDeleted are
            // filtered out unless includeDeletedData is true or the table has no such column. On
            // failure, the rows read so far are returned rather than an empty list.
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute GetEntityList because the DB is currently not available");

            SortedBindingList<T> list = new SortedBindingList<T>();

            try
            {
                bool bIsNewConnection = false;
                SqlConnectionInfo connectionInfo = GetConnection(-1, out bIsNewConnection);

                DbConnection connection = connectionInfo.SqlConnection;
                EntitySchema schema = TeldaliaSchema.GetEntitySchema<T>();
                string whereClause = (!includeDeletedData && schema.HasIsDeleted) ? " WHERE " + sqlAdapter.ColumnName("IsDeleted") + " = 0" : "";

                DbCommand selectCommand = sqlAdapter.CreateDbCommand("SELECT * from " + sqlAdapter.TableName(schema.TableName) + whereClause);
                selectCommand.Connection = connection;

                if (connectionInfo.SqlTransaction != null)
                    selectCommand.Transaction = connectionInfo.SqlTransaction;

                try
                {
                    using (DbDataReader reader = selectCommand.ExecuteReader())
                    {
                        try
                        {
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    T instance = Activator.CreateInstance<T>();
                                    instance.SafeLoadFromDataReader(reader);
                                    list.Add(instance);
                                }
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
                finally
                {
                    if (bIsNewConnection)
                        connection.Close();
                }
                return list;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                if (sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
            }

            return list;
        }

        /// <summary>
        /// Retrives the List of Entities from the given table
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public SortedBindingList<T> GetEntityListFromDB<T>(Enum tableName) where T : TeldaliaBase
        {
            // Reads every row of the named table through the adapter's select command. Errors are
            // logged and produce an empty list.
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute GetEntityList because the DB is currently not available");

            try
            {
                SortedBindingList<T> list = new SortedBindingList<T>();

                bool bIsNewConnection = false;
                SqlConnectionInfo connectionInfo = GetConnection(-1, out bIsNewConnection);

                DbConnection connection = connectionInfo.SqlConnection;
                DbCommand selectCommand = sqlAdapter.CreateSelectCommand(tableName.ToString(), true);
                selectCommand.Connection = connection;

                if (connectionInfo.SqlTransaction != null)
                    selectCommand.Transaction = connectionInfo.SqlTransaction;

                try
                {
                    using (DbDataReader reader = selectCommand.ExecuteReader())
                    {
                        try
                        {
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    T instance = Activator.CreateInstance<T>();
                                    instance.LoadFromDataReader(reader);
                                    list.Add(instance);
                                }
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
                finally
                {
                    if (bIsNewConnection)
                        connection.Close();
                }
                return list;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                if (sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
            }

            return new SortedBindingList<T>();
        }

        /// <summary>
        /// Retrives the List of Entities returned by the given stored procedure
        /// </summary>
        /// <param name="storedProcName"></param>
        /// <returns></returns>
        public SortedBindingList<T> GetEntityListByStoredProc<T>(StoredProcName storedProcName) where T : TeldaliaBase
        {
            // Runs a parameterless stored procedure named by the enum value and loads each row
            // into T. Errors are logged and produce an empty list.
            if (!this.isConnectionAvailable)
                throw new InvalidOperationException("Cannot execute GetEntityList because the DB is currently not available");

            try
            {
                string procName = storedProcName.ToString();
                SortedBindingList<T> list = new SortedBindingList<T>();

                bool bIsNewConnection = false;
                SqlConnectionInfo connectionInfo = GetConnection(-1, out bIsNewConnection);

                DbConnection connection = connectionInfo.SqlConnection;
                DbCommand procCommand = sqlAdapter.CreateDbCommand(procName);
                procCommand.Connection = connection;
                procCommand.CommandType = CommandType.StoredProcedure;

                if (connectionInfo.SqlTransaction != null)
                    procCommand.Transaction = connectionInfo.SqlTransaction;

                try
                {
                    using (DbDataReader reader = procCommand.ExecuteReader())
                    {
                        try
                        {
                            if (reader.HasRows)
                            {
                                while (reader.Read())
                                {
                                    T instance = Activator.CreateInstance<T>();
                                    instance.LoadFromDataReader(reader);
                                    list.Add(instance);
                                }
                            }
                        }
                        finally
                        {
                            reader.Close();
                        }
                    }
                }
                finally
                {
                    if (bIsNewConnection)
                        connection.Close();
                }
                return list;
            }
            catch (Exception ex)
            {
                LogWriter.WriteLogEntry(ex);
                if (sqlAdapter.CheckConnectionLost(ex))
                    HandleConnectionLoss();
            }

            return new SortedBindingList<T>();
        }

        #endregion

        #region Private Implementation

        /// <summary>
        /// Picks the connection for a call. A transID of 0 or more is looked up in the transaction
        /// manager first. -1 skips that lookup and always opens a fresh connection. When nothing is
        /// found, a positive transID throws, while 0 or a negative value opens a new connection and
        /// sets isNewConnection so the caller closes it in its finally block. Connections that
        /// belong to a transaction are never closed here; they stay open for commit or rollback.
        /// </summary>
        private SqlConnectionInfo GetConnection(int transID, out bool isNewConnection)
        {
            isNewConnection = false;
            SqlConnectionInfo connectionInfo = null;

            if (transID >= 0)
            {
                // try to get from transaction pool;
                connectionInfo = transactionManager.GetConnection(transID);
            }

            //if the transaction not found
            if (connectionInfo == null)
            {
                //if no proper id of transaction is specified
                if (transID > 0)
                {
                    // A positive transID that the manager no longer knows is a hard error rather
                    // than a silent fallback, so work meant for a transaction is never run outside
                    // it.
                    throw new DataAccessError(SeverityLevel.Critical, LoggingLevel.Production,
                                              "BranelorSqlDataService.GetConnection",
                                              "The specified TransactionID is invalid. The transaction may have timed out.");
                }
                else
                {
                    connectionInfo = transactionManager.OpenNewConnection();
                    isNewConnection = true;
                }
            }

            return connectionInfo;
        }

        /// <summary>
        /// Only the first caller to see a lost connection acts. It clears isConnectionAvailable,
        /// raises ConnectionLost and starts one reconnect loop. The lock and the early return keep
        /// concurrent failures, and the timer, from starting several loops or raising the event
        /// more than once.
        /// </summary>
        private void HandleConnectionLoss()
        {
            lock (lockObj)
            {
                if (!this.isConnectionAvailable)
                    return;

                LogWriter.ErrorWrite("DB CONNECT ERROR: Connection to the database has been lost. Initiating Reconnect Loop. Data will be read-only until reconnected.");

                // Clearing the flag before the event and the reconnect makes every public data
                // method fail fast with InvalidOperationException from this point on.
                this.isConnectionAvailable = false;

                OnConnectionLost();

                BeginReconnect();
            }
        }

        /// <summary>
        /// Compares the mirroring states reported by the adapter with the last ones seen. Exactly
        /// two states are expected: index 0 is the main database and index 1 the sub database. Any
        /// other count is ignored.
        /// </summary>
        private void VerifyMirroring()
        {
            if (sqlAdapter.IsDatabaseMirroring)
            {
                List<MirroringPartnerState> states = sqlAdapter.MirroringCheck();

                if (states.Count != 2)
                    return;

                // The first complete result only records a baseline and raises nothing.
                if (this.mainDatabaseMirroringStatus == null && this.subDatabaseMirroringStatus == null)
                {
                    this.mainDatabaseMirroringStatus = states[0];
                    this.subDatabaseMirroringStatus = states[1];

                    return;
                }

                // A state is replaced only when its role or witness state changes. The error event
                // fires only if the new state reports EnableMirroringDatabase as false. An
                // unchanged error state therefore raises the event once, not on every 5-second
                // tick.
                if (this.mainDatabaseMirroringStatus.MirroringRole != states[0].MirroringRole ||
                    this.mainDatabaseMirroringStatus.MirroringwitnessStateDesc != states[0].MirroringwitnessStateDesc)
                {
                    this.mainDatabaseMirroringStatus = states[0];

                    if (!this.mainDatabaseMirroringStatus.EnableMirroringDatabase)
                        OnMainDatabaseMirroringError();
                }

                if (this.subDatabaseMirroringStatus.MirroringRole != states[1].MirroringRole ||
                    this.subDatabaseMirroringStatus.MirroringwitnessStateDesc != states[1].MirroringwitnessStateDesc)
                {
                    this.subDatabaseMirroringStatus = states[1];

                    if (!this.subDatabaseMirroringStatus.EnableMirroringDatabase)
                        OnSubDatabaseMirroringError();
                }
            }
        }

        /// <summary>
        /// Runs Reconnect on a thread-pool thread through the delegate's BeginInvoke so the failing
        /// caller is not blocked. The delegate is passed as the async state so EndReconnect can
        /// call EndInvoke on the same instance.
        /// </summary>
        private IAsyncResult BeginReconnect()
        {
            ReconnectDelegate reconnect = new ReconnectDelegate(Reconnect);

            return reconnect.BeginInvoke(EndReconnect, reconnect);
        }

		/// <summary>
		/// Completion callback of the reconnect loop. When Reconnect returns true, the transaction
		/// manager is rebuilt so no transaction from before the loss survives, and
		/// ConnectionRestored is raised. When it returns false, which only happens if Reconnect
		/// itself threw, a new loop is started, so reconnecting never gives up.
		/// </summary>
		private void EndReconnect(IAsyncResult result)
		{
			ReconnectDelegate reconnect = (ReconnectDelegate)result.AsyncState;

			bool reconnected = reconnect.EndInvoke(result);
			//if we have reconnected
			if (reconnected)
			{
				// if there was a transaction manager before it was lost during the reconnect,
				//   delete it and create a new one
				DeleteTransactionManager();
				// Delete must run before Create, because CreateTransactionManager returns early
				// while a manager still exists.
				CreateTransactionManager();
				this.isConnectionAvailable = true;
				OnConnectionRestored();
			}
			else
			{
				// if not try again
				BeginReconnect();
			}
		}

        /// <summary>
        /// Polls CanAccessDatabase every 2 seconds until it succeeds. isConnectionAvailable is set
        /// back to true by EndReconnect, after it rebuilds the transaction manager.
        /// </summary>
        private bool Reconnect()
        {
            try
            {
                // The provider name is compared case-insensitively.
                bool isSQLServer = string.Compare(this.ProviderName, "mssql", StringComparison.OrdinalIgnoreCase) == 0;
                int counter = 0;

                // try till a connection has been established
                while (!CanAccessDatabase())
                {
                    Thread.Sleep(2000);
                    counter++;

                    // For the "mssql" provider, every 30th failed attempt, about once a minute,
                    // checks whether the local SQL Server service has stopped and starts it.
                    if (isSQLServer && (counter % 30) == 0)
                    {
                        DbConnection connection = null;
                        try
                        {
                            connection = this.sqlAdapter.CreateDbConnection(this.sqlAdapter.ConnectionString);
                            int firstSlashIndex = connection.DataSource.ToUpperInvariant().LastIndexOf("\\", StringComparison.Ordinal);
                            string serverIP = firstSlashIndex == -1 ? connection.DataSource : connection.DataSource.Substring(0, firstSlashIndex);

                            // A service can only be controlled on this machine, so a remote server
                            // is only logged.
                            if (NetUtilities.IsLocalAddress(serverIP))
                            {
                                // With no instance part, the default service name is used. With
                                // any instance part, the service name is always MSSQL$SQLEXPRESS,
                                // whatever instance name follows the backslash.
                                string serviceName = firstSlashIndex == -1 ? "MSSQLSERVER" : "MSSQL$SQLEXPRESS";
                                using (ServiceController ctlr = new ServiceController(serviceName))
                                if (ctlr.Status == ServiceControllerStatus.Stopped)
                                {
                                    LogWriter.WriteLogEntry(String.Format("SQL Service was Stopped : Try to starting service [{0}]...", ctlr.ServiceName));
                                    ctlr.Start();
                                }
                            }
                            else
                            {
                                LogWriter.WriteLogEntry(String.Format("Can not check SQL Server :{0}", connection.DataSource));
                            }
                        }
                        catch (Exception ex)
                        {
                            LogWriter.WriteLogEntry(String.Format("DB RECONNECT FAIL: {0}.", ex.Message));
                            LogWriter.WriteLogEntry(ex);
                        }
                        finally
                        {
                            if (connection != null)
                                connection.Dispose();
                        }
                    }
                }

                LogWriter.WriteLogEntry("DB RECONNECT SUCCESS: Connection to the database has been reestablished.");

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Timer callback, run on a thread-pool thread. It only detects a loss while the connection
        /// is marked available; restoring the connection is left to the reconnect loop. Mirroring
        /// is checked only when the database is reachable. CanAccessDatabase also refreshes
        /// DatabaseName and DataSource on success.
        /// </summary>
        private void VerifyConnection(object obj)
        {
            bool isAccess = this.CanAccessDatabase();

            // if connection is lost from underlining
            if (this.isConnectionAvailable && !isAccess)
                this.HandleConnectionLoss();

            if (isAccess)
                this.VerifyMirroring();
        }

        #endregion

        private class JoinParams
        {
            public Type EntityType;
            public string Table;
            public string LocalField;
            public string ForeignField;
            public object List;

            public JoinParams(Type entityType, string table, string localField, string foreignField, object list)
            {
                EntityType = entityType;
                Table = table;
                LocalField = localField;
                ForeignField = foreignField;
                List = list;
            }
        }
    }
}
