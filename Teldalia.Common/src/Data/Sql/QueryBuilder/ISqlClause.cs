using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    /// <summary>
    /// The interface for one of the clauses of SQL-string.
    /// </summary>
    public interface ISqlClause
    {
        /// <summary>
        /// Converts to the corresponding string of sql.
        /// </summary>
		string ToString(ISqlAdapter sqlAdapter);
    }
}
