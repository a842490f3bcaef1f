using System;

using Teldalia.Common.Data.Sql.QueryBuilder.Enums;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
	/// <summary>
	/// The builder for the SELECT clause of a SQL.
	/// </summary>
	public interface ISelectQueryBuilder : IQueryBuilder, IDisposable
	{
		/// <summary>
		/// Gets or sets a value that indicates whether to return only the unique values.
		/// </summary>
		bool Distinct { get; set; }
		
		/// <summary>
		/// Gets or sets a value that indicates how many records will be returned.
		/// </summary>
        int TopRecords { get; set; }

		/// <summary>
		/// Gets or sets a where statement.
		/// </summary>
        WhereStatement WhereStatement { get; set; }
        
        /// <summary>
        /// Clear all columns in SELECT clause of SQL.
        /// </summary>
        void ClearColumns();

        /// <summary>
        /// Puts the name of all columns in SELECT clause of SQL.
        /// </summary>
        /// <param name="columns">
        /// Column objects.
        /// <para>The parameter value pair can be specified.</para>
        /// <para>The raw Sql text can be used. You can write any Sql text that is set of wrapping {RawSql} like {RawSql}(20 + 100)</para></param>
        void AddColumns(params object[] columns);

        /// <summary>
        /// Puts the name of all FROM tables.
        /// </summary>
        /// <param name="tables">Table names.<para>It can be specified as string.</para>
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
		/// Adds a ORDER BY clause of the specified part.
        /// </summary>        
        void AddOrderBy(OrderByClause clause);

		/// <summary>
		/// Adds a ORDER BY clause of the specified part in the ascending order.
        /// </summary>
        /// <param name="orderPart">The ORDER BY part. You can use the column name or a reference to its value.</param>
        /// <example>For example, AddOrderBy( Column(tableName1.ColumnName), ... );</example>
        void AddOrderBy(object orderPart);
		/// <summary>
		/// Adds a ORDER BY clause of the specified part in the given order.
        /// </summary>
        /// <param name="orderPart">The ORDER BY part. You can use the column name or a reference to its value.</param>
        /// <example>For example, AddOrderBy( Column(tableName1.ColumnName), ... );</example>
        void AddOrderBy(object orderPart, Sorting order);

		/// <summary>
		/// Removes all ORDER BY parts from the output clause.
		/// </summary>
        void ClearOrderBy();


		/// <summary>
		/// Adds a GROUP BY clause by the specified columns.
		/// </summary>
        void AddGroupBy( params object[] columns );

		/// <summary>
		/// Removes all GROUP BY clauses.
		/// </summary>
        void ClearGroupBy();


		/// <summary>
		/// Adds a HAVING clause of the specified search condition.
		/// </summary>
        void AddHaving( WhereClause clause );

		/// <summary>
		/// Adds a HAVING clause of the specified search condition.
		/// </summary>
        void AddHaving( WhereClause clause, int level );

		/// <summary>
		/// Adds a HAVING clause of the specified search condition.
		/// </summary>
        /// <param name="column">The column name or a reference to its value.
		///	<para> Use the complete format such as {0}.{1} or {0}.{1}.{2} in case of specifying
		///	source table and column name provided that the source is defined as your table schema.</para>
		///	<para> The parameter value pair can be specified.</para>
		///	<para> The raw Sql text can be used. You can write any Sql text that is set of wrapping {RawSql} like {RawSql}(20 + 100) </para>
		///	<para> The default value parameter is also available. Use {Param}(anyValue) for column parameter.</para></param>
        /// <param name="operator">The comparison operator</param>
        /// <param name="compareValue">The composition of {Param}parameterName and {Value}parameterValue expression.</param>
        WhereClause AddHaving(
            object column, 
			DbComparison @operator, 
            object compareValue );
        
        /// <summary>
		/// Adds a HAVING clause of the specified search condition.
		/// </summary>
        /// <param name="column">The column name or a reference to its value.
		///	<para> Use the complete format such as {0}.{1} or {0}.{1}.{2} in case of specifying
		///	source table and column name provided that the source is defined as your table schema.</para>
		///	<para> The parameter value pair can be specified.</para>
		///	<para> The raw Sql text can be used. You can write any Sql text that is set of wrapping {RawSql} like {RawSql}(20 + 100) </para>
		///	<para> The default value parameter is also available. Use {Param}(anyValue) for column parameter.</para></param>
        /// <param name="operator">The comparison operator</param>
        /// <param name="compareValue">The composition of {Param}parameterName and {Value}parameterValue expression.</param>
        WhereClause AddHaving(
            object column, 
			DbComparison @operator, 
            object compareValue, 
			int level );


		/// <summary>
		/// Removes all HAVING clauses.
		/// </summary>
		void ClearHaving();


		/// <summary>
		/// Clear all statement included in this clause.
		/// </summary>
		void Clear();
	}
}
