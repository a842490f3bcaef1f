using System;
using System.Data.Common;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    /// <summary>
    /// Base of the query builders: builds its statement as text, or as a command of the adapter
    /// whose values are parameters.
    /// </summary>
    public abstract class QueryBuilder : IQueryBuilder
    {
        protected ISqlAdapter _sqlAdapter;
        private string dbProviderType;

        /// <summary>
        /// The adapter is set later through SqlAdapter by the provider factory's caller.
        /// </summary>
        protected QueryBuilder(string dbProviderType)
        {
            this.dbProviderType = dbProviderType;
        }

        protected QueryBuilder(ISqlAdapter sqlAdapter)
        {
            this.SqlAdapter = sqlAdapter;
        }

        public string DbProviderType
        {
            get { return dbProviderType; }
        }

        public virtual ISqlAdapter SqlAdapter
        {
            get { return _sqlAdapter; }
            set { _sqlAdapter = value; }
        }

        public DbCommand BuildCommand()
        {
            return (DbCommand)BuildQuery(true);
        }

        public string BuildQuery()
        {
            return (string)BuildQuery(false);
        }

        /// <summary>
        /// Returns the statement text, or with buildCommand the DbCommand holding it.
        /// </summary>
        protected abstract object BuildQuery(bool buildCommand);

        public virtual void Dispose()
        {
            _sqlAdapter = null;
        }
    }
}
