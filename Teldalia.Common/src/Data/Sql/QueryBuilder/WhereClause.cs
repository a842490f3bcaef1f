using System;
using System.Collections;
using System.Data.Common;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    /// <summary>
    /// One condition "column operator value". Its LogicOperator joins it to the condition before
    /// it. A value that is a clause or literal is written as SQL; any other value is formatted, or
    /// passed as a parameter when a command is built.
    /// </summary>
    public class WhereClause
    {
        private Guid _id = Guid.NewGuid();

        public WhereClause()
        {
            LogicOperator = LogicOperator.And;
        }

        public WhereClause(object column, DbComparison @operator, object value)
            : this(LogicOperator.And, column, @operator, value)
        {
        }

        public WhereClause(LogicOperator logic, object column, DbComparison @operator, object value)
        {
            LogicOperator = logic;
            Column = column;
            Operator = @operator;
            Value = value;
        }

        public Guid ID
        {
            get { return _id; }
        }

        public LogicOperator LogicOperator { get; set; }

        public object Column { get; set; }

        public DbComparison Operator { get; set; }

        public object Value { get; set; }

        public string ToString(ISqlAdapter sqlAdapter)
        {
            DbCommand cmd = null;
            return ToString(sqlAdapter, false, ref cmd);
        }

        /// <summary>
        /// With useCommand, a plain value is added to cmd as a parameter and named in the text.
        /// </summary>
        public string ToString(ISqlAdapter sqlAdapter, bool useCommand, ref DbCommand cmd)
        {
            string column = QueryBuilderUtil.FormatSQLValue(sqlAdapter, Column);
            string value;
            if (Value == null || Value is DBNull)
            {
                value = string.Empty;
            }
            else if (!useCommand || Value is ISqlClause || Value is SqlLiteral)
            {
                value = QueryBuilderUtil.FormatSQLValue(sqlAdapter, Value);
            }
            else if (Operator == DbComparison.In && Value is IEnumerable && !(Value is string))
            {
                value = string.Empty;
                foreach (object item in (IEnumerable)Value)
                {
                    if (value.Length > 0)
                        value += ", ";
                    value += AddParameter(sqlAdapter, cmd, item);
                }
            }
            else
            {
                value = AddParameter(sqlAdapter, cmd, Value);
            }
            return QueryBuilderUtil.CreateComparisonClause(sqlAdapter, column, Operator, value);
        }

        private static string AddParameter(ISqlAdapter sqlAdapter, DbCommand cmd, object value)
        {
            string name = "@p" + cmd.Parameters.Count;
            cmd.Parameters.Add(sqlAdapter.CreateDbParameter(name, value));
            return name;
        }
    }
}
