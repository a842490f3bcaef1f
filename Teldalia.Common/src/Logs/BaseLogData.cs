/*
 * Base for log query classes. It holds an SQL adapter built from a provider type and connection
 * string and tracks every command made through CreateDbCommand, so CancelSearch or Dispose can
 * cancel them all. A search calls PrepareSearch first, creates commands with CreateDbCommand and
 * disposes them when done; disposing removes them from the tracked list through the Disposed
 * event. The ILogData query members throw NotImplementedException here until a derived class
 * overrides them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

using Teldalia.Common.Data;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Logs
{
    public class BaseLogData : ILogData, IDisposable
    {
        #region - Protected Fields -
        protected IDataStore dataStore;
        protected ISqlAdapter sqlAdapter;

        /// <summary>
        /// Set by CancelSearch and cleared by PrepareSearch.
        /// </summary>
        protected bool isCanceled;
        protected bool isDisposed;
        /// <summary>
        /// Commands created and not yet disposed; CancelSearch cancels each of them.
        /// </summary>
        protected List<DbCommand> executingCommands = new List<DbCommand>();
        /// <summary>
        /// Guards isCanceled, isDisposed and executingCommands.
        /// </summary>
        protected object objLock = new object();
        #endregion
        #region - Constructors -
        /// <summary>
        /// Throws DataAccessError, named after the runtime type, when no adapter exists for
        /// dbProviderType; otherwise initializes the adapter.
        /// </summary>
        public BaseLogData(IDataStore store, string dbProviderType, string connectionString)
        {
            this.dataStore = store;
            sqlAdapter = DbDataServiceFactory.GetDataAdapter(dbProviderType, connectionString);
            if (sqlAdapter == null)
            {
                throw new DataAccessError(SeverityLevel.Critical, LoggingLevel.Production, GetType().Name, "Can't get data adapter.");
            }

            sqlAdapter.Initialize();
        }

        #endregion
        #region - Public Properties -
        public virtual bool IsAvailable
        {
            get { return sqlAdapter != null; }
        }

        #endregion
        #region - Protected Methods -
        /// <summary>
        /// Registers the command before returning it so a concurrent CancelSearch can reach it. The
        /// command leaves the list only when it is disposed, so a caller that never disposes it
        /// keeps it listed.
        /// </summary>
        protected virtual DbCommand CreateDbCommand(DbConnection connection)
        {
            DbCommand command = sqlAdapter.CreateDbCommand();
            lock (objLock)
            {
                executingCommands.Add(command);
            }
            command.Disposed += command_Disposed;
            command.Connection = connection;

            return command;
        }

        /// <summary>
        /// Resets the <b>isCanceled</b> field to false, and returns whether the search job is processable ot not.
        /// </summary>
        /// <remarks>
        /// This method determins whether the LogData has been disposed or not. If the <b>isDisposed</b> field is true, the search job can't be proceeded. 
        /// therefore, this method returns <b>false</b>, if not, this returns true, and sets the <b>isCanceled</b> field is false.
        /// </remarks>
        /// <returns>whether search is processable or not.</returns>
        protected virtual bool PrepareSearch()
        {
            lock (objLock)
            {
                if (isDisposed)
                {
                    return false;
                }

                isCanceled = false;
            }

            return true;
        }

        #endregion
        #region - ILogData Members -
        public virtual System.DateTime GetLastLogTime(Type entityType, int entityID)
        {
            throw new NotImplementedException();
        }

        public virtual List<int> GetLogDays(Type entityType, int entityID, DateTime date)
        {
            throw new NotImplementedException();
        }

        public virtual List<DateTime> GetLogDays(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
        {
            throw new NotImplementedException();
        }

        public virtual IList GetLogs(Type entityType, int entityID, DateTime date)
        {
            throw new NotImplementedException();
        }

        public virtual IList GetLogs(Type entityType, int entityID, DateTime startTime, DateTime endTime, List<SearchCondition> searchConditions)
        {
            throw new NotImplementedException();
        }
        public virtual List<EventType> GetLogEventTypes(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }
        
        public virtual List<Device> GetLogDevices(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        public virtual List<User> GetLogUsers(Type entityType, int entityID, DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// CancelSearch takes objLock again on the same thread, which Monitor allows, so disposal
        /// and cancelling happen as one locked step. From then on PrepareSearch returns false.
        /// </summary>
        public virtual void Dispose()
        {
            lock (objLock)
            {
                isDisposed = true;
                CancelSearch();
            }
        }

        #endregion
        #region - ILogData Members -
        public virtual void CancelSearch()
        {
            lock (objLock)
            {
                isCanceled = true;
                // Every command still registered is cancelled, whichever search created it.
                foreach (DbCommand command in executingCommands)
                {
                    command.Cancel();
                }
            }
        }

        #endregion

        #region - Event Handlers -
        /// <summary>
        /// Removes the disposed command from the tracked list; sender is cast with as, so a sender
        /// that is not a DbCommand removes nothing.
        /// </summary>
        private void command_Disposed(object sender, EventArgs e)
        {
            lock (objLock)
            {
                executingCommands.Remove(sender as DbCommand);
            }
        }
        #endregion
    }
}
