/*
 * Builds an INSERT INTO statement, as text or as an adapter-created DbCommand, from a target
 * table, a column list and a value list. The three parts are set independently, and BuildQuery
 * appends each only when present, formatting every entry with QueryBuilderUtil.FormatSQLValue.
 * Columns and values are paired only by their position in the two lists.
 */
using System;
using System.Data.Common;
using System.Collections.Generic;
using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
    public class InsertQueryBuilder : QueryBuilder, IInsertQueryBuilder
    {
        /// <summary>
        /// Rendered through FormatSQLValue, so a TableClause gives an adapter table name while a
        /// plain string is formatted as a string value.
        /// </summary>
        protected object _insertTable;
        protected List<object> _selectedColumns = new List<object>();
        protected List<object> _columnValues = new List<object>();

        public InsertQueryBuilder(string dbProviderType)
            : base(dbProviderType)
        {
        }

        public InsertQueryBuilder(ISqlAdapter sqlAdapter)
            : base(sqlAdapter)
        {
        }

        public object InsertTable
        {
            get { return _insertTable; }
        }

        public object[] SelectedColumns
        {
            get { return _selectedColumns.ToArray(); }
        }


        public object[] ColumnValues
        {
            get { return _columnValues.ToArray(); }
        }

        protected override object BuildQuery(bool buildCommand)
        {
            // Without an adapter only the text form can be built.
            if (buildCommand && SqlAdapter == null)
            {
                throw new Exception("Cannot build a command when the Db Factory hasn't been specified. Call SetSqlAdapter first.");
            }

            DbCommand cmd = null;
            if (buildCommand)
            {
                cmd = SqlAdapter.CreateDbCommand();
            }

            // There is no trailing space here; one is added only with the table, so with no table
            // the text is just "INSERT INTO".
            string query = "INSERT INTO";
            string columnList = string.Empty;
            
            if (_insertTable != null)
            {
                query += " ";
                query += QueryBuilderUtil.FormatSQLValue(SqlAdapter, _insertTable);
            }

            // Example: table TableClause("Users"), two ColumnClauses Id and Name, and values 5 and
            // "Ann" give "INSERT INTO <Users> (<Id>, <Name>) VALUES (5, <string value of Ann>)".
            if (_selectedColumns.Count > 0)
            {
                columnList = string.Empty;
                foreach (object ColumnName in _selectedColumns)
                {
                    if (!string.IsNullOrEmpty(columnList))
                        columnList += ", ";
                    columnList += QueryBuilderUtil.FormatSQLValue(SqlAdapter, ColumnName);
                }
                query += string.Format(" ({0})", columnList);
            }

            if (_columnValues.Count > 0)
            {
                columnList = string.Empty;
                foreach (object Value in _columnValues)
                {
                    if (!string.IsNullOrEmpty(columnList))
                        columnList += ", ";
                    columnList += QueryBuilderUtil.FormatSQLValue(SqlAdapter, Value);
                }

                query += string.Format(" VALUES ({0})", columnList);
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

        public virtual void SetInsertTable(object table)
        {
            _insertTable = table;
        }

        public virtual void ClearColumns()
        {
            _selectedColumns.Clear();
        }

        public virtual void AddColumns(params object[] columns)
        {
            foreach (object i in columns)
            {
                _selectedColumns.Add(i);
            }
        }

        public virtual void ClearColumnValues()
        {
            _columnValues.Clear();
        }

        /// <summary>
        /// Values are appended in call order, so they must follow the same order as the columns
        /// added through AddColumns.
        /// </summary>
        public virtual void AddColumnValue(params object[] values)
        {
            foreach (object i in values)
            {
                _columnValues.Add(i);
            }	
        }

        /// <summary>
        /// Empties columns and values but keeps the insert table and the adapter.
        /// </summary>
        public virtual void Clear()
        {
            ClearColumns();
            ClearColumnValues();
        }
    }
}
