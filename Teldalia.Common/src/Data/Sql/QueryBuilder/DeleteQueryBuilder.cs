/*
 * Builds a DELETE statement from a list of FROM targets and a WhereStatement, either as SQL text
 * or as a DbCommand created by the adapter. Callers add tables and where clauses, and BuildQuery
 * joins them in that order. The WhereStatement shares the builder's adapter and, for commands,
 * receives the command itself while the WHERE text is built. Clear empties both lists but keeps
 * the adapter.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public class DeleteQueryBuilder : QueryBuilder, IDeleteQueryBuilder
    {
        /// <summary>
        /// FROM targets are formatted by QueryBuilderUtil.FormatSQLValue. A plain string goes
        /// through the adapter's GetSqlStringValue as a string value, whereas a TableClause goes
        /// through the adapter's TableName.
        /// </summary>
        protected List<object> _selectedTables = new List<object>();
        protected WhereStatement _whereStatement = new WhereStatement();

        public DeleteQueryBuilder(string dbProviderType)
            : base(dbProviderType)
        {
        }

        public DeleteQueryBuilder(ISqlAdapter sqlAdapter)
            : base(sqlAdapter)
        {
        }

        public override ISqlAdapter SqlAdapter
        {
            get
            {
                return base.SqlAdapter;
            }
            set
            {
                // An unchanged adapter is ignored. A new one is pushed to both the base and the
                // where statement, so WHERE values are rendered by the same adapter as the rest of
                // the query.
                if (_sqlAdapter == value) return;
                base.SqlAdapter = value;
                _whereStatement.SqlAdapter = value;
            }
        }

        public object[] SelectedTables
        {
            get { return _selectedTables.ToArray(); }
        }

        public WhereStatement WhereStatement
        {
            get { return _whereStatement; }
            // A WhereStatement assigned here does not receive the builder's adapter; only the
            // SqlAdapter setter pushes it.
            set { _whereStatement = value; }
        }
        

        protected override object BuildQuery(bool buildCommand)
        {
            // Text-only builds go ahead without an adapter check, but a command build needs the
            // adapter to create the DbCommand.
            if (buildCommand && SqlAdapter == null)
            {
                throw new Exception("Cannot build a command when the Db Factory hasn't been specified. Call SetSqlAdapter first.");
            }

            DbCommand cmd = null;
            if (buildCommand)
            {
                cmd = SqlAdapter.CreateDbCommand();
            }

            string query = "DELETE ";
            string columnList = string.Empty;
            // With no tables the statement is just "DELETE " followed by any WHERE; two tables
            // give "DELETE FROM t1, t2 WHERE ...".
            if (_selectedTables.Count > 0)
            {
                query += "FROM ";
                columnList = string.Empty;
                foreach (object ColumnName in _selectedTables)
                {
                    if (!string.IsNullOrEmpty(columnList))
                        columnList += ", ";
                    columnList += QueryBuilderUtil.FormatSQLValue(SqlAdapter, ColumnName);
                }
                query += columnList;
                query += " ";
            }
            if (_whereStatement.ClauseLevels > 0)
            {
                if (buildCommand)
                {
                    // cmd is passed by reference so the where statement works on the same command
                    // whose CommandText is set below.
                    query += "WHERE " + _whereStatement.BuildWhereStatement(true, ref cmd);
                }
                else
                {
                    query += "WHERE " + _whereStatement.BuildWhereStatement();
                }
            }
            if (!buildCommand)
            {
                return query;
            }
            else
            {
                cmd.CommandText = query;
                return cmd;
            }
        }

        public virtual void AddFromTables(params object[] tables)
        {
            foreach (object i in tables)
            {
                _selectedTables.Add(i);
            }
        }

        public virtual void ClearFromTables()
        {
            _selectedTables.Clear();
        }

        public virtual void AddWhere(WhereClause clause)
        {
            AddWhere(clause, 1);
        }

        public virtual void AddWhere(WhereClause clause, int level)
        {
            _whereStatement.Add(clause, level);
        }

        /// <summary>
        /// The shorthand overloads default to grouping level 1 and LogicOperator.And; the full
        /// overload returns the new clause to the caller.
        /// </summary>
        public virtual WhereClause AddWhere(object column, DbComparison @operator, Object compareValue)
        {
            return AddWhere(column, @operator, compareValue, 1);
        }

        public virtual WhereClause AddWhere(object column, DbComparison @operator, object compareValue, int level)
        {
            return AddWhere(LogicOperator.And, column, @operator, compareValue, level);
        }

        public virtual WhereClause AddWhere(LogicOperator logic, object column, DbComparison @operator, object compareValue, int level)
        {
            WhereClause clause = new WhereClause(logic, column, @operator, compareValue);
            AddWhere(clause, level);
            return clause;
        }

        public virtual void RemoveWhere(Guid id)
        {
            _whereStatement.Remove(id);
        }

        public virtual void ClearWhere()
        {
            _whereStatement.Clear();
        }

        public virtual void Clear()
        {
            ClearFromTables();
            ClearWhere();
        }
    }
}
