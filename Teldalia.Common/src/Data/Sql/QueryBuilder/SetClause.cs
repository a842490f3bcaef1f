/*
 * Renders one "<column> = <value>" assignment for an UPDATE SET list, formatting both sides with
 * QueryBuilderUtil.FormatSQLValue. To be rendered as a name the column is given as a ColumnClause,
 * since a plain string would be formatted as a string value.
 */
using System;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public struct SetClause : ISqlClause
    {
        private object _column;
        private object _value;

        public SetClause(object column, object value)
        {
            _column = column;
            _value = value;
        }

        public Object Column
        {
            get { return _column; }
            set { _column = value; }
        }

        public Object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public string ToString(ISqlAdapter sqlAdapter)
        {
            return string.Format("{0} = {1}",
                QueryBuilderUtil.FormatSQLValue(sqlAdapter, _column),
                QueryBuilderUtil.FormatSQLValue(sqlAdapter, _value));
        }
    }
}
