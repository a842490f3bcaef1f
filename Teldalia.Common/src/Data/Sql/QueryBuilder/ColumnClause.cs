/*
 * Wraps a column reference, optionally qualified by a table, and renders it through the adapter's
 * one- or two-argument ColumnName.
 */
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public struct ColumnClause : ISqlClause
    {
        private object _table;
        private object _column;

        public ColumnClause(object column)
            : this(null, column)
        {
        }

        /// <summary>
        /// Takes the table from args[0] and the column from args[1]; an array with fewer than two
        /// elements throws IndexOutOfRangeException.
        /// </summary>
        public ColumnClause(string[] args)
            : this(args[0], args[1])
        {
        }

        public ColumnClause(object table, object column)
        {
            _table = table;
            _column = column;
        }

        public object Table
        {
            get { return _table; }
            set { _table = value; }
        }

        public object Column
        {
            get { return _column; }
            set { _column = value; }
        }

        public string ToString(ISqlAdapter sqlAdapter)
        {
            // Both parts are converted with ToString, so Column must not be null.
            if (_table == null)
                return sqlAdapter.ColumnName(_column.ToString());
            return sqlAdapter.ColumnName(_table.ToString(), _column.ToString());
        }
    }
}
