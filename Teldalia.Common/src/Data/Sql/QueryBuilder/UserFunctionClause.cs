/*
 * Renders a call to a user-defined function. Each argument is formatted with
 * QueryBuilderUtil.FormatSQLValue, then the name and the formatted arguments go to the adapter's
 * UserFunctionName, which assembles the final text.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public struct UserFunctionClause : ISqlClause
    {
        private object _name;
        private object[] _arguments;

        public UserFunctionClause(object name, params object[] arguments)
        {
            _name = name;
            _arguments = arguments;
        }

        public object Name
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
            List<string> args = new List<string>();
            // A null argument array passes an empty array to the adapter; the name must be
            // non-null because ToString is called on it.
            if (_arguments != null)
            {
                foreach (Object arg in _arguments)
                {
                    args.Add(QueryBuilderUtil.FormatSQLValue(sqlAdapter, arg));
                }
            }
            return sqlAdapter.UserFunctionName(_name.ToString(), args.ToArray());
        }
    }
}
