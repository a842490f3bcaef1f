using System;
using System.Collections.Generic;
using System.Data.Common;
using Teldalia.Common.Data.Sql.Adapter;
using Teldalia.Common.Data.Sql.QueryBuilder.Enums;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    /// <summary>
    /// Builds "SELECT [top n] [DISTINCT] columns FROM tables joins WHERE ... GROUP BY ... HAVING
    /// ... ORDER BY ...". With no columns, all columns (*) are selected; the top clause is written
    /// with the adapter's keyword.
    /// </summary>
    public class SelectQueryBuilder : QueryBuilder, ISelectQueryBuilder
    {
        protected List<object> _selectedColumns = new List<object>();
        protected List<object> _selectedTables = new List<object>();
        protected List<JoinClause> _joins = new List<JoinClause>();
        protected WhereStatement _whereStatement = new WhereStatement();
        protected List<OrderByClause> _sortingColumns = new List<OrderByClause>();
        protected List<object> _groupByColumns = new List<object>();
        protected WhereStatement _havingStatement = new WhereStatement();

        public SelectQueryBuilder(string dbProviderType)
            : base(dbProviderType)
        {
        }

        public SelectQueryBuilder(ISqlAdapter sqlAdapter)
            : base(sqlAdapter)
        {
        }

        public override ISqlAdapter SqlAdapter
        {
            get { return base.SqlAdapter; }
            set
            {
                base.SqlAdapter = value;
                _whereStatement.SqlAdapter = value;
                _havingStatement.SqlAdapter = value;
            }
        }

        public bool Distinct { get; set; }

        public int TopRecords { get; set; }

        public WhereStatement WhereStatement
        {
            get { return _whereStatement; }
            set { _whereStatement = value; }
        }

        public void ClearColumns()
        {
            _selectedColumns.Clear();
        }

        public void AddColumns(params object[] columns)
        {
            _selectedColumns.AddRange(columns);
        }

        public void AddFromTables(params object[] tables)
        {
            foreach (object table in tables)
                _selectedTables.Add(table is string ? new TableClause(table) : table);
        }

        public void ClearFromTables()
        {
            _selectedTables.Clear();
        }

        public void AddJoin(JoinClause newJoin)
        {
            _joins.Add(newJoin);
        }

        public void AddJoin(JoinType join, object table, object column, DbComparison @operator, object value)
        {
            AddJoin(new JoinClause(join, table, column, @operator, value));
        }

        public void ClearJoin()
        {
            _joins.Clear();
        }

        public void AddWhere(WhereClause clause)
        {
            AddWhere(clause, 1);
        }

        public void AddWhere(WhereClause clause, int level)
        {
            _whereStatement.Add(clause, level);
        }

        public WhereClause AddWhere(object column, DbComparison @operator, object compareValue)
        {
            return AddWhere(column, @operator, compareValue, 1);
        }

        public WhereClause AddWhere(object column, DbComparison @operator, object compareValue, int level)
        {
            return AddWhere(LogicOperator.And, column, @operator, compareValue, level);
        }

        public WhereClause AddWhere(LogicOperator logic, object column, DbComparison @operator, object compareValue, int level)
        {
            WhereClause clause = new WhereClause(logic, column, @operator, compareValue);
            AddWhere(clause, level);
            return clause;
        }

        public void RemoveWhere(Guid id)
        {
            _whereStatement.Remove(id);
        }

        public void ClearWhere()
        {
            _whereStatement.Clear();
        }

        public void AddOrderBy(OrderByClause clause)
        {
            _sortingColumns.Add(clause);
        }

        public void AddOrderBy(object orderPart)
        {
            AddOrderBy(orderPart, Sorting.Ascending);
        }

        public void AddOrderBy(object orderPart, Sorting order)
        {
            AddOrderBy(new OrderByClause(orderPart, order));
        }

        public void ClearOrderBy()
        {
            _sortingColumns.Clear();
        }

        public void AddGroupBy(params object[] columns)
        {
            _groupByColumns.AddRange(columns);
        }

        public void ClearGroupBy()
        {
            _groupByColumns.Clear();
        }

        public void AddHaving(WhereClause clause)
        {
            AddHaving(clause, 1);
        }

        public void AddHaving(WhereClause clause, int level)
        {
            _havingStatement.Add(clause, level);
        }

        public WhereClause AddHaving(object column, DbComparison @operator, object compareValue)
        {
            return AddHaving(column, @operator, compareValue, 1);
        }

        public WhereClause AddHaving(object column, DbComparison @operator, object compareValue, int level)
        {
            WhereClause clause = new WhereClause(column, @operator, compareValue);
            AddHaving(clause, level);
            return clause;
        }

        public void ClearHaving()
        {
            _havingStatement.Clear();
        }

        public void Clear()
        {
            Distinct = false;
            TopRecords = 0;
            ClearColumns();
            ClearFromTables();
            ClearJoin();
            ClearWhere();
            ClearOrderBy();
            ClearGroupBy();
            ClearHaving();
        }

        protected override object BuildQuery(bool buildCommand)
        {
            if (SqlAdapter == null)
            {
                throw new Exception("Cannot build a query when the Db Factory hasn't been specified. Call SetSqlAdapter first.");
            }

            DbCommand cmd = null;
            if (buildCommand)
            {
                cmd = SqlAdapter.CreateDbCommand();
            }

            string query = "SELECT ";
            if (TopRecords > 0)
                query += SqlAdapter.GetTopClauseName() + " " + TopRecords + " ";
            if (Distinct)
                query += "DISTINCT ";

            query += _selectedColumns.Count > 0 ? JoinList(_selectedColumns) : "*";

            if (_selectedTables.Count > 0)
                query += " FROM " + JoinList(_selectedTables);

            foreach (JoinClause join in _joins)
                query += " " + join.ToString(SqlAdapter);

            if (_whereStatement.ClauseLevels > 0)
                query += " WHERE " + _whereStatement.BuildWhereStatement(buildCommand, ref cmd);

            if (_groupByColumns.Count > 0)
                query += " GROUP BY " + JoinList(_groupByColumns);

            if (_havingStatement.ClauseLevels > 0)
                query += " HAVING " + _havingStatement.BuildWhereStatement(buildCommand, ref cmd);

            if (_sortingColumns.Count > 0)
            {
                List<object> sorting = new List<object>(_sortingColumns.ToArray());
                query += " ORDER BY " + JoinList(sorting);
            }

            query = query.Trim();
            if (!buildCommand)
                return query;

            cmd.CommandText = query;
            return cmd;
        }

        private string JoinList(List<object> parts)
        {
            List<string> texts = new List<string>();
            foreach (object part in parts)
                texts.Add(QueryBuilderUtil.FormatSQLValue(SqlAdapter, part));
            return string.Join(", ", texts.ToArray());
        }
    }
}
