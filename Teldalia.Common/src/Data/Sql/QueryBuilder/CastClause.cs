/*
 * Renders "CAST(<column> as <type>)". The column is formatted by QueryBuilderUtil.FormatSQLValue,
 * but the data type string is inserted verbatim, so it must already be valid for the target
 * database, e.g. "varchar(20)".
 */
using System;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public struct CastClause : ISqlClause
    {
        private Object column;
        private string dataType;

        public CastClause(Object _column, string _dataType)
        {
            column = _column;
            dataType = _dataType;
        }

        public Object Column
        {
            get { return column; }
            set { column = value; }
        }

        public string DataType
        {
            get { return dataType; }
            set { dataType = value; }
        }

        public string ToString(ISqlAdapter sqlAdapter)
        {
            return string.Format("CAST({0} as {1})", QueryBuilderUtil.FormatSQLValue(sqlAdapter, column), dataType);
        }
    }
}
