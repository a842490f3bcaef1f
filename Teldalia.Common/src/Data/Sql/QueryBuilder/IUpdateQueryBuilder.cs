using System;

using Teldalia.Common.Data.Sql.QueryBuilder.Enums;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
	/// <summary>
	/// The builder for the Update clause of a SQL.
	/// </summary>
	public interface IUpdateQueryBuilder : IQueryBuilder , IDisposable
	{
        /// <summary>
        /// Gets or sets a where statement.
        /// </summary>
        WhereStatement WhereStatement { get; set; }
        
        /// <summary>
        /// Table objects from FROM clause in SQL.
        /// </summary>
        object[] SelectedTables { get; }

        /// <summary>
        /// Table object from UPDATE clause in SQL.
        /// </summary>
        object UpdateTable { get; }
        /// <summary>
        /// Columns from SET clause in SQL.
        /// </summary>
        SetClause[] SetColumns { get; }
        

        /// <summary>
        /// Puts the name of update table.
        /// </summary>
        /// <param name="table">Table object.<para>It can be specified as string.</para>
        /// <para>Only complete format such as {0}.{1} or {0}.{1}.{2} in case of specifying
        ///	source table and column name provided that the source is defined as your table schema.</para></param>
        void SetUpdateTable(object table);


        /// <summary>
        /// Clear all columns in SET clause of SQL.
        /// </summary>
        void ClearSetColumns();

        /// <summary>
        /// Puts the name of all columns in SET clause of SQL.
        /// </summary>
        /// <param name="columns">
        /// Column objects.
        /// <para>The parameter value pair can be specified.</para>
        /// <para>The raw Sql text can be used. You can write any Sql text that is set of wrapping {RawSql} like {RawSql}(20 + 100)</para></param>
		void AddSetColumns( params SetClause[] columns );
		

		/// <summary>
        /// Puts the name of all FROM tables.
		/// </summary>
        /// <param name="tables">Table name.<para>It can be specified as string.</para>
        /// <para>Only complete format such as {0}.{1} or {0}.{1}.{2} in case of specifying
        ///	source table and column name provided that the source is defined as your table schema.</para></param>
        void AddFromTables(params object[] tables);
        
        /// <summary>
        /// Clear the name of all FROM tables.
        /// </summary>
        void ClearFromTables();


        /// <summary>
		/// Adds a JOIN clause of the specified JoinClause.
		/// </summary>
        void AddJoin(JoinClause newJoin);
        
        /// <summary>
		/// Adds a JOIN clause of the specified join informations.
		/// </summary>
		/// <param name="join">The type of JOIN clause to add.</param>
        /// <param name="table">The target table object.</param>
        /// <param name="column">The condition column value.</param>
        /// <param name="operator">The comparison for the condition.</param>
        /// <param name="value">The condition value.</param>
		void AddJoin(
			JoinType join,
            object table,
			object column,
			DbComparison @operator, 
            object value);

		/// <summary>
		/// Removes all JOIN clauses.
		/// </summary>
		void ClearJoin();

		/// <summary>
		/// Adds a WHERE clause (First level only.)
		/// </summary>
        void AddWhere( WhereClause clause );

		/// <summary>
		/// Adds a WHERE clause to the given level.
		/// </summary>
        void AddWhere( WhereClause clause, int level );
		
		/// <summary>
		/// Specifies the WHERE clause at the first level in the next SQL.
		/// </summary>
        /// <param name="column">The column name or a reference to its value.
		///	<para> Use the complete format such as {0}.{1} or {0}.{1}.{2} in case of specifying
		///	source table and column name provided that the source is defined as your table schema.</para>
		///	<para> The parameter value pair can be specified.</para>
		///	<para> The raw Sql text can be used. You can write any Sql text that is set of wrapping {RawSql} like {RawSql}(20 + 100) </para>
		///	<para> The default value parameter is also available. Use {Param}(anyValue) for column parameter.</para></param>
        /// <param name="operator">The comparison operator</param>
        /// <param name="compareValue">The composition of {Param}parameterName and {Value}parameterValue expression.</param>
        WhereClause AddWhere( object column, DbComparison @operator, object compareValue );
        
		/// <summary>
		/// Specifies the WHERE clause at the given level in the next SQL.
		/// </summary>
        /// <param name="column">The column name or a reference to its value.
		///	<para> Use the complete format such as {0}.{1} or {0}.{1}.{2} in case of specifying
		///	source table and column name provided that the source is defined as your table schema.</para>
		///	<para> The parameter value pair can be specified.</para>
		///	<para> The raw Sql text can be used. You can write any Sql text that is set of wrapping {RawSql} like {RawSql}(20 + 100) </para>
		///	<para> The default value parameter is also available. Use {Param}(anyValue) for column parameter.</para></param>
        /// <param name="operator">The comparison operator</param>
        /// <param name="compareValue">The composition of {Param}parameterName and {Value}parameterValue expression.</param>
        WhereClause AddWhere(
            object column, 
			DbComparison @operator, 
            object compareValue, 
			int level );

		/// <summary>
		/// Specifies the WHERE clause at the given level in the next SQL.
		/// </summary>
        /// <param name="column">The column name or a reference to its value.
		///	<para> Use the complete format such as {0}.{1} or {0}.{1}.{2} in case of specifying
		///	source table and column name provided that the source is defined as your table schema.</para>
		///	<para> The parameter value pair can be specified.</para>
		///	<para> The raw Sql text can be used. You can write any Sql text that is set of wrapping {RawSql} like {RawSql}(20 + 100) </para>
		///	<para> The default value parameter is also available. Use {Param}(anyValue) for column parameter.</para></param>
        /// <param name="operator">The comparison operator</param>
        /// <param name="compareValue">The composition of {Param}parameterName and {Value}parameterValue expression.</param>
		WhereClause AddWhere(
            LogicOperator logic,
			object column,
			DbComparison @operator, 
            object compareValue, 
			int level );

        /// <summary>
        /// Removes the specified clause in the WHERE relation.
        /// </summary>        
        void RemoveWhere(Guid id);

        /// <summary>
		/// Removes all WHERE relation clauses.
        /// </summary>
        void ClearWhere();


		/// <summary>
		/// Clear all statement included in this clause.
		/// </summary>
		void Clear();
	}
}
