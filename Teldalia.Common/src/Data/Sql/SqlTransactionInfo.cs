namespace Teldalia.Common.Data.Sql
{
    using System;
    using System.Data;
    using System.Data.Common;

    /// <summary>
    /// Begins its DbTransaction in the constructor, so the owning connection must already be open.
    /// Isolation is ReadUncommitted, so reads can see other sessions' uncommitted rows.
    /// </summary>
    public class SqlTransactionInfo
    {
        private int _transactionID;
        private SqlConnectionInfo _connectionInfo;
        private DbTransaction _sqlTransaction;
        private DateTime _timeout;
        private static IDCounter _idCounter = new IDCounter();

        public SqlTransactionInfo(SqlConnectionInfo info, DateTime timeout)
        {
            this._transactionID = _idCounter.GetNewID();
            this._connectionInfo = info;
            this._sqlTransaction = info.SqlConnection.BeginTransaction(IsolationLevel.ReadUncommitted);
            this._timeout = timeout;
        }

        public int TransactionID =>
            this._transactionID;

        public SqlConnectionInfo ConnectionInfo =>
            this._connectionInfo;

        public DbTransaction SqlTransaction =>
            this._sqlTransaction;

        public DateTime Timeout =>
            this._timeout;
    }
}
