/*
 * Renders "<column> AS <alias>" for a select list. The column goes through
 * QueryBuilderUtil.FormatSQLValue, so it may be any clause or plain value, while the alias always
 * goes through the adapter's ColumnName.
 */
using System;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public struct AsClause : ISqlClause
    {
        private object _column;
        private string _alias;

        public AsClause(object column, string alias)
        {
            _column = column;
            _alias = alias;
        }

        public Object Column
        {
            get { return _column; }
            set { _column = value; }
        }

        public string Alias
        {
            get { return _alias; }
            set { _alias = value; }
        }

        public string ToString(ISqlAdapter sqlAdapter)
        {
            return string.Format("{0} AS {1}", QueryBuilderUtil.FormatSQLValue(sqlAdapter, _column), sqlAdapter.ColumnName(_alias));
        }
    }
}
