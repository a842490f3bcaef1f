/*
 * Renders a built-in function call. The name goes through the adapter's FunctionName, and each
 * argument goes through QueryBuilderUtil.FormatSQLValue, joined by ", " inside parentheses.
 */
using System;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public struct FunctionClause : ISqlClause
    {
        private Object _name;
        private Object[] _arguments;

        public FunctionClause(Object name, params Object[] arguments)
        {
            _name = name;
            _arguments = arguments;
        }

        public Object Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public object[] Arguments
        {
            get { return _arguments; }
            set { _arguments = value; }
        }

        public string ToString(ISqlAdapter sqlAdapter)
        {
            string sArgs = string.Empty;
            // A null argument array gives empty parentheses. For example, new
            // FunctionClause("MAX", new ColumnClause("Price")) gives FunctionName("MAX") followed
            // by "(", the adapter's column name for Price and ")".
            if (_arguments != null)
            {
                foreach (Object arg in _arguments)
                {
                    if (!string.IsNullOrEmpty(sArgs))
                        sArgs += ", ";
                    sArgs += QueryBuilderUtil.FormatSQLValue(sqlAdapter, arg);
                }
            }
            return string.Format("{0}({1})", sqlAdapter.FunctionName(_name.ToString()), sArgs);
        }
    }
}
