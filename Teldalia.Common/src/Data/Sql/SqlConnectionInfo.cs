namespace Teldalia.Common.Data.Sql
{
    using Teldalia.Common.Data.Sql.Adapter;
    using Teldalia.Common.Exceptions;
    using Teldalia.Common.Generic;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Common;
    using System.Globalization;
    using System.Threading;

    /// <summary>
    /// Wraps one DbConnection and the transactions opened on it, keyed by transaction ID. A
    /// Transaction lifetime closes the connection once its last transaction commits or rolls back;
    /// Infinite keeps it open until CloseConnection.
    /// </summary>
    public class SqlConnectionInfo
    {
        private int _transID;
        private int _connectionID;
        private int _relatedThreadID;
        private ISqlAdapter _adapter;
        private DbConnection _sqlConnection;
        private SqlConnLifeTimeType _lifeTimeType;
        private static IDCounter _idCounter = new IDCounter();
        private Dictionary<int, SqlTransactionInfo> _dicTransactions = new Dictionary<int, SqlTransactionInfo>();
        private object connectionLocker = new object();

        public event TransactionEventHandler TransactionsComplete;

        public event TransactionEventHandler TransactionBegin;

        public event EventHandler ConnectionClosed;

        public SqlConnectionInfo(ISqlAdapter adapter) : 
            this(Thread.CurrentThread.ManagedThreadId, string.Empty, SqlConnLifeTimeType.Infinite, adapter)
        {
        }

        public SqlConnectionInfo(SqlConnLifeTimeType type, ISqlAdapter adapter) : 
            this(Thread.CurrentThread.ManagedThreadId, string.Empty, type, adapter)
        {
        }

        public SqlConnectionInfo(int threadID, string connectionString, SqlConnLifeTimeType type, ISqlAdapter adapter)
        {
            // IDs come from a counter shared by every instance, so they are unique across
            // connections within the process. The first ID handed out is 2.
            this._connectionID = _idCounter.GetNewID();
            this._relatedThreadID = threadID;
            this._adapter = adapter;
            // With an empty connection string the connection stays unopened and SqlConnection is
            // null until OpenConnection is called.
            if (!string.IsNullOrEmpty(connectionString))
            {
                this.OpenConnection(connectionString);
            }
            this._lifeTimeType = type;
        }

        public void CloseConnection()
        {
            // Takes the connection lock and then the transaction lock. BeginTransaction releases
            // the first before taking the second, so these two methods never hold both in the
            // opposite order.
            lock (this.connectionLocker)
            {
                if (this._sqlConnection.State == ConnectionState.Closed)
                {
                    return;
                }
                // Keys are copied first because Rollback removes entries, and removing during
                // enumeration of Keys would throw.
                List<int> list = new List<int>();
                lock (this._dicTransactions)
                {
                    foreach (int transactionID in this._dicTransactions.Keys)
                    {
                        list.Add(transactionID);
                    }
                    foreach (int transactionID in list)
                    {
                        // Rollback re-enters the transaction lock, which Monitor allows on the
                        // same thread. Under a Transaction lifetime it may call back into
                        // CloseConnection; the state is still open at that point, so the Clear
                        // below still runs.
                        this.Rollback(transactionID);
                    }
                    this._dicTransactions.Clear();
                }
                try
                {
                    // Close raises StateChange, which clears the dictionary again and fires
                    // ConnectionClosed.
                    this._sqlConnection.Close();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
            }
        }

        /// <summary>
        /// The timeout is an absolute time. ValidateTransaction rolls the transaction back once a
        /// check time is later than this value.
        /// </summary>
        public SqlTransactionInfo BeginTransaction(DateTime timeout)
        {
            SqlTransactionInfo info = null;
            lock (this.connectionLocker)
            {
                if (this._sqlConnection.State == ConnectionState.Closed)
                {
                    throw new DataAccessError(SeverityLevel.Critical, LoggingLevel.Production, "SqlConnectionInfo.BeginTransaction", "The connection may have already been closed.");
                }
            }
            info = new SqlTransactionInfo(this, timeout);
            // Records only the most recent transaction ID. SqlTransManager uses a non-zero TransID
            // to keep connections that have run a transaction out of its per-thread lookup.
            this._transID = info.TransactionID;
            lock (this._dicTransactions)
            {
                this._dicTransactions.Add(info.TransactionID, info);
            }
            this.OnTransactionBegin(info.TransactionID);
            return info;
        }

        public void Commit(int transactionID)
        {
            lock (this._dicTransactions)
            {
                if (!this._dicTransactions.ContainsKey(transactionID))
                {
                    throw new DataAccessError(SeverityLevel.Critical, LoggingLevel.Production, "SqlConnectionInfo.Commit", "Invalid transaction ID. The transaction may have already been completed.");
                }
                try
                {
                    this._dicTransactions[transactionID].SqlTransaction.Commit();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                    // Rethrowing with "throw ex" resets the stack trace to this frame. The entry
                    // stays in the dictionary, so the caller can still roll it back.
                    throw ex;
                }
                this._dicTransactions.Remove(transactionID);
            }
            this.OnTransactionsComplete(transactionID, TransactionCompleteType.Commit);
            // Count is read outside the lock. A transaction begun concurrently on another thread
            // could be closed along with the connection.
            if ((this._lifeTimeType == SqlConnLifeTimeType.Transaction) && (this._dicTransactions.Count <= 0))
            {
                this.CloseConnection();
            }
        }

        public bool HaveTransaction(int transactionID)
        {
            bool hasTransaction;
            lock (this._dicTransactions)
            {
                hasTransaction = this._dicTransactions.ContainsKey(transactionID);
            }
            return hasTransaction;
        }

        public bool IsOpened()
        {
            return ((this._sqlConnection != null) && (this._sqlConnection.State != ConnectionState.Closed));
        }

        public void OpenConnection(string connectionString)
        {
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new Exception("Invalid parameters.");
            }
            lock (this.connectionLocker)
            {
                if ((this._sqlConnection != null) && (this._sqlConnection.State != ConnectionState.Closed))
                {
                    return;
                }
                this._sqlConnection = this._adapter.CreateDbConnection(connectionString);
                this._sqlConnection.StateChange += new StateChangeEventHandler(this._sqlConnection_StateChange);
                this._sqlConnection.Open();
            }
        }

        protected void OnConnectionClosed()
        {
            if (this.ConnectionClosed != null)
            {
                this.ConnectionClosed(this, EventArgs.Empty);
            }
        }

        protected void OnTransactionBegin(int transID)
        {
            if (this.TransactionBegin != null)
            {
                this.TransactionBegin(this, new TransactionEventArgs(transID));
            }
        }

        protected void OnTransactionsComplete(int transID, TransactionCompleteType type)
        {
            if (this.TransactionsComplete != null)
            {
                this.TransactionsComplete(this, new TransactionEventArgs(transID, type));
            }
        }

        public void Rollback(int transactionID)
        {
            lock (this._dicTransactions)
            {
                if (!this._dicTransactions.ContainsKey(transactionID))
                {
                    throw new DataAccessError(SeverityLevel.Critical, LoggingLevel.Production, "SqlConnectionInfo.Rollback", "Invalid transaction ID. The transaction may have already been completed.");
                }
                try
                {
                    // Whether or not the database rollback succeeds, the entry is removed in
                    // finally so a failed rollback is never retried.
                    this._dicTransactions[transactionID].SqlTransaction.Rollback();
                }
                catch (Exception ex)
                {
                    LogWriter.WriteLogEntry(ex);
                }
                finally
                {
                    this._dicTransactions.Remove(transactionID);
                }
            }
            this.OnTransactionsComplete(transactionID, TransactionCompleteType.Rollback);
            if ((this._lifeTimeType == SqlConnLifeTimeType.Transaction) && (this._dicTransactions.Count <= 0))
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Called periodically by SqlTransManager's timer. Expired transactions are collected first
        /// and rolled back afterwards, so the dictionary is never modified while it is being
        /// enumerated.
        /// </summary>
        public void ValidateTransaction(DateTime checkTime)
        {
            List<SqlTransactionInfo> list;
            lock (this._dicTransactions)
            {
                list = new List<SqlTransactionInfo>();
                foreach (SqlTransactionInfo info in this._dicTransactions.Values)
                {
                    if (checkTime > info.Timeout)
                    {
                        list.Add(info);
                    }
                }
                foreach (SqlTransactionInfo expired in list)
                {
                    this.Rollback(expired.TransactionID);
                    LogWriter.WriteLogEntry(string.Format(CultureInfo.InvariantCulture, "Transaction Timeout : {0}", new object[] { expired.TransactionID }));
                }
            }
        }

        /// <summary>
        /// Any close, including one the provider triggers on its own, drops tracked transactions
        /// without rolling them back and tells listeners, so the manager can forget this
        /// connection.
        /// </summary>
        private void _sqlConnection_StateChange(object sender, StateChangeEventArgs e)
        {
            if (e.CurrentState != ConnectionState.Closed)
            {
                return;
            }
            lock (this._dicTransactions)
            {
                this._dicTransactions.Clear();
            }
            this.OnConnectionClosed();
        }

        public int ConnectionID =>
            this._connectionID;

        public int TransID =>
            this._transID;

        public int RelatedThreadID
        {
            get => 
                this._relatedThreadID;
            set => 
                this._relatedThreadID = value;
        }

        public DbConnection SqlConnection =>
            this._sqlConnection;

        public SqlConnLifeTimeType LifeTimeType =>
            this._lifeTimeType;

        /// <summary>
        /// Returns the transaction of whichever key the dictionary enumerates first, or null when
        /// there are none. With several open transactions, which one is returned is not defined.
        /// </summary>
        public DbTransaction SqlTransaction
        {
            get
            {
                DbTransaction sqlTransaction;
                lock (this._dicTransactions)
                {
                    if (this._dicTransactions.Count <= 0)
                    {
                        return null;
                    }
                    foreach (int transactionID in this._dicTransactions.Keys)
                    {
                        return this._dicTransactions[transactionID].SqlTransaction;
                    }
                    sqlTransaction = null;
                }
                return sqlTransaction;
            }
        }
    }
}
