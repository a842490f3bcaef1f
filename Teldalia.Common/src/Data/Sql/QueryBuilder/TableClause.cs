/*
 * Renders a table reference with an optional alias. The table text is emitted verbatim when it
 * looks like an expression, and through the adapter's TableName otherwise.
 */
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public struct TableClause : ISqlClause
    {
        private object _table;
        private string _alias;

        public TableClause(object table)
            : this(table, string.Empty)
        {
        }

        public TableClause(object table, string alias)
        {
            _table = table;
            _alias = alias;
        }

        public object Table
        {
            get { return _table; }
            set { _table = value; }
        }

        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        private string TableName(ISqlAdapter sqlAdapter)
        {
            // Names containing brackets, parentheses, quotes, spaces or commas, such as a subquery
            // or an already quoted name, are left as given.
            if (QueryBuilderUtil.HaveSpecificChars(_table.ToString()))
            {
                return _table.ToString();
            }
            else
            {
                return sqlAdapter.TableName(_table.ToString());
            }
        }

        public string ToString(ISqlAdapter sqlAdapter)
        {
            // Example: table "Orders" with alias "o" gives "(<TableName Orders>) <ColumnName o>";
            // an empty or null alias gives the bare table name.
            if (!string.IsNullOrEmpty(_alias))
            {
                return string.Format("({0}) {1}", TableName(sqlAdapter), sqlAdapter.ColumnName(_alias));
            }
            else
            {
                return TableName(sqlAdapter);
            }
        }
    }
}
