namespace Teldalia.Common.Data.Sql
{
    using Teldalia.Common.Data.Sql.Adapter;
    using Teldalia.Common.Exceptions;
    using Teldalia.Common.Generic;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Hands out connections and transactions from one connection string, and rolls back expired
    /// transactions on a timer that fires every second.
    /// </summary>
    public class SqlTransManager : IDisposable
    {
        private List<SqlConnectionInfo> activeConnections = new List<SqlConnectionInfo>();
        private bool isDisposed;
        private string connectionString;
        private int transactionTimePeriod;
        private Timer timeoutTimer;
        private ISqlAdapter adapter;

        public event TransactionEventHandler TransactionsComplete;

        public event TransactionEventHandler TransactionBegin;

        public SqlTransManager(string _connectionString, int _transactionTimePeriod, ISqlAdapter _adapter)
        {
            this.adapter = _adapter;
            this.connectionString = _connectionString;
            this.transactionTimePeriod = _transactionTimePeriod;
            // The timer starts immediately with a period of 1000 ms, so the callback can run
            // before the constructor returns.
            this.timeoutTimer = new Timer(new TimerCallback(this.TransactionTimeout), this, 0, 0x3e8);
        }

        public int BeginNewTransaction()
        {
            SqlConnectionInfo info = this.OpenConnectionCore(SqlConnLifeTimeType.Transaction);
            // transactionTimePeriod is in seconds. For example, a value of 30 gives a deadline of
            // DateTime.Now plus 30 s.
            SqlTransactionInfo transactionInfo = info.BeginTransaction(DateTime.Now + TimeSpan.FromSeconds(this.transactionTimePeriod));
            return transactionInfo.TransactionID;
        }

        public void CloseConnection()
        {
            // Only connections with no transaction history (TransID 0) are matched, so this closes
            // at most one of the current thread's connections.
            SqlConnectionInfo info = this.FindConnectionByThread(Thread.CurrentThread.ManagedThreadId);
            if (info != null)
            {
                info.CloseConnection();
            }
        }

        public void Commit(int transID)
        {
            SqlConnectionInfo info = this.FindConnectionByTransaction(transID);
            if (info == null)
            {
                throw new DataAccessError(SeverityLevel.Critical, LoggingLevel.Production, "transManager.Commit", "Invalid transaction ID. The transaction may have already been completed.");
            }
            info.Commit(transID);
        }

        private SqlConnectionInfo FindConnectionByThread(int threadID)
        {
            lock (this.activeConnections)
            {
                foreach (SqlConnectionInfo info in this.activeConnections)
                {
                    // RelatedThreadID comes from the thread that constructed the
                    // SqlConnectionInfo. The first match in list order wins.
                    if ((info.RelatedThreadID == threadID) && (info.TransID == 0))
                    {
                        return info;
                    }
                }
            }
            return null;
        }

        private SqlConnectionInfo FindConnectionByTransaction(int transactionID)
        {
            lock (this.activeConnections)
            {
                foreach (SqlConnectionInfo info in this.activeConnections)
                {
                    if (info.HaveTransaction(transactionID))
                    {
                        return info;
                    }
                }
            }
            return null;
        }

        public SqlConnectionInfo GetConnection() => 
            this.GetConnection(0);

        /// <summary>
        /// A positive transID looks up the connection by transaction. Zero or a negative value
        /// falls back to the calling thread. A closed connection that is found gets reopened, and
        /// the result is null when nothing matches.
        /// </summary>
        public SqlConnectionInfo GetConnection(int transID)
        {
            SqlConnectionInfo info = null;
            if (transID > 0)
            {
                info = this.FindConnectionByTransaction(transID);
            }
            else
            {
                info = this.FindConnectionByThread(Thread.CurrentThread.ManagedThreadId);
            }
            if ((info != null) && (!info.IsOpened()))
            {
                info.OpenConnection(this.connectionString);
            }
            return info;
        }

        private void newConnection_ConnectionClosed(object sender, EventArgs e)
        {
            SqlConnectionInfo item = sender as SqlConnectionInfo;
            lock (this.activeConnections)
            {
                // Runs from the connection's StateChange handler, which may execute while another
                // thread holds this lock.
                this.activeConnections.Remove(item);
            }
        }

        private void newConnection_TransactionBegin(object sender, TransactionEventArgs e)
        {
            this.OnTransactionBegin(e.TransactionID);
        }

        private void newConnection_TransactionsComplete(object sender, TransactionEventArgs e)
        {
            this.OnTransactionsComplete(e.TransactionID, e.CompleteType);
        }

        private SqlConnectionInfo OpenConnectionCore(SqlConnLifeTimeType type)
        {
            try
            {
                SqlConnectionInfo item = null;
                // The disposed check and the add share the lock with Dispose, so no connection can
                // be registered after disposal.
                lock (this.activeConnections)
                {
                    if (this.isDisposed)
                    {
                        throw new BusinessException("Transaction manager is disposed.");
                    }
                    item = new SqlConnectionInfo(type, this.adapter);
                    this.activeConnections.Add(item);
                    item.ConnectionClosed += new EventHandler(this.newConnection_ConnectionClosed);
                    item.TransactionBegin += new TransactionEventHandler(this.newConnection_TransactionBegin);
                    item.TransactionsComplete += new TransactionEventHandler(this.newConnection_TransactionsComplete);
                }
                // The connection is opened outside the lock so that slow network opens do not
                // block other callers. If the open fails, the item stays in the list.
                item.OpenConnection(this.connectionString);
                return item;
            }
            catch (Exception exception)
            {
                LogWriter.WriteLogEntry(exception);
                throw exception;
            }
        }

        public SqlConnectionInfo OpenNewConnection() => 
            this.OpenConnectionCore(SqlConnLifeTimeType.Infinite);

        public void Rollback(int transID)
        {
            SqlConnectionInfo info = this.FindConnectionByTransaction(transID);
            if (info == null)
            {
                throw new DataAccessError(SeverityLevel.Critical, LoggingLevel.Production, "transManager.Rollback", "Invalid transaction ID. The transaction may have already been completed.");
            }
            info.Rollback(transID);
        }

        private void TransactionTimeout(object objState)
        {
            // Works on a snapshot so that connections closing during validation can remove
            // themselves from activeConnections without breaking this loop.
            List<SqlConnectionInfo> list = new List<SqlConnectionInfo>();
            lock (this.activeConnections)
            {
                list.AddRange(this.activeConnections);
            }
            DateTime checkTime = DateTime.Now;
            foreach (SqlConnectionInfo info in list)
            {
                info.ValidateTransaction(checkTime);
            }
        }

        public void Dispose()
        {
            lock (this.activeConnections)
            {
                // Disposing the timer does not wait for a callback that is already running, so a
                // final ValidateTransaction may overlap the closes below.
                if (this.timeoutTimer != null)
                {
                    this.timeoutTimer.Dispose();
                    this.timeoutTimer = null;
                }
                List<SqlConnectionInfo> connections = new List<SqlConnectionInfo>();
                connections.AddRange(this.activeConnections);
                foreach (SqlConnectionInfo info in connections)
                {
                    info.CloseConnection();
                }
                this.activeConnections.Clear();
                this.isDisposed = true;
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
    }
}
