/*
 * Builds an UPDATE statement, as text or as an adapter-created DbCommand, from a target table, SET
 * assignments, FROM tables, joins and a WhereStatement. Callers fill these parts in any order
 * through the Add and Set methods. BuildQuery emits them in the fixed order UPDATE, SET, FROM,
 * joins, WHERE, skipping empty parts. The adapter is shared with the where statement, which for
 * commands also receives the command while its text is built.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder.Enums;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public class UpdateQueryBuilder : QueryBuilder, IUpdateQueryBuilder
    {
        /// <summary>
        /// Null until SetUpdateTable is called. It is formatted by FormatSQLValue, so a TableClause
        /// renders as a table name and a plain string as a string value.
        /// </summary>
        protected object _updateTable;
        protected List<object> _selectedTables = new List<object>();
        /// <summary>
        /// Joins are rendered in insertion order, each followed by one space.
        /// </summary>
        protected List<JoinClause> _joins = new List<JoinClause>();
        protected WhereStatement _whereStatement = new WhereStatement();
        protected List<SetClause> _setColumns = new List<SetClause>();

        public UpdateQueryBuilder(string dbProviderType)
            : base(dbProviderType)
        {
        }

        public UpdateQueryBuilder(ISqlAdapter sqlAdapter)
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
                // An unchanged adapter is ignored. A new one is passed to the base and the where
                // statement so both render values with it.
                if (_sqlAdapter == value) return;
                base.SqlAdapter = value;
                _whereStatement.SqlAdapter = value;
            }
        }

        public Object[] SelectedTables
        {
            get { return _selectedTables.ToArray(); }
        }

        public object UpdateTable
        {
            get { return _updateTable; }
        }

        /// <summary>
        /// ToArray returns a new array of SetClause copies, so editing an element does not change
        /// the builder; use ClearSetColumns and AddSetColumns instead.
        /// </summary>
        public SetClause[] SetColumns
        {
            get { return _setColumns.ToArray(); }
        }

        public WhereStatement WhereStatement
        {
            get { return _whereStatement; }
            // A WhereStatement assigned here keeps its own adapter; only the SqlAdapter setter
            // pushes the builder's adapter into it.
            set { _whereStatement = value; }
        }

        protected override object BuildQuery(bool buildCommand)
        {
            if (buildCommand && SqlAdapter == null)
            {
                throw new Exception("Cannot build a command when the Db Factory hasn't been specified. Call SetSqlAdapter first.");
            }

            DbCommand cmd = null;
            if (buildCommand)
            {
                cmd = SqlAdapter.CreateDbCommand();
            }

            string query = "UPDATE ";
            string columnList = string.Empty;
            if (_updateTable != null)
            {
                query += QueryBuilderUtil.FormatSQLValue(SqlAdapter, _updateTable);
                query += " ";
            }
            // Example: table TableClause("Users"), one SetClause(ColumnClause("Name"), "Ann") and
            // one where clause give "UPDATE <Users> SET <Name> = <string value of Ann> WHERE ...".
            // With no SET clauses the SET keyword is left out entirely.
            if (_setColumns.Count > 0)
            {
                query += "SET ";
                columnList = string.Empty;
                foreach (SetClause ci in _setColumns)
                {
                    if (!string.IsNullOrEmpty(columnList))
                        columnList += ", ";
                    columnList += ci.ToString(SqlAdapter);
                }
                query += columnList;
                query += " ";
            }
            // Tables and joins are emitted after SET, so an UPDATE that reads from other tables
            // has its FROM list and joins after the assignments, tables separated by ", ".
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
            if (_joins.Count > 0)
            {
                foreach (JoinClause join in _joins)
                {
                    query += join.ToString(SqlAdapter) + ' ';
                }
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

        public virtual void SetUpdateTable(object table)
        {
            _updateTable = table;
        }

        public virtual void ClearSetColumns()
        {
            _setColumns.Clear();
        }

        public virtual void AddSetColumns(params SetClause[] columns)
        {
            foreach (SetClause column in columns)
            {
                _setColumns.Add(column);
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

        public virtual void AddJoin(JoinClause newJoin)
        {
            _joins.Add(newJoin);
        }

        /// <summary>
        /// Builds a JoinClause from the join type, table, column, operator and value, and appends
        /// it after any joins already added.
        /// </summary>
        public virtual void AddJoin(JoinType join, object table, object column,DbComparison @operator, Object value)
        {
            JoinClause newJoin = new JoinClause(join, table, column, @operator, value);
            AddJoin(newJoin);
        }

        public virtual void ClearJoin()
        {
            _joins.Clear();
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
        /// The shorthand overloads default to level 1 and LogicOperator.And; the full overload
        /// returns the new clause to the caller.
        /// </summary>
        public virtual WhereClause AddWhere(object column, DbComparison @operator,object compareValue)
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

        /// <summary>
        /// Resets SET, FROM, joins and WHERE but keeps the update table and the adapter.
        /// </summary>
        public virtual void Clear()
        {
            ClearSetColumns();
            ClearFromTables();
            ClearJoin();
            ClearWhere();
        }
    }
}
