using System;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
	/// <summary>
	/// The builder for the DELETE clause of a SQL.
	/// </summary>
	public interface IDeleteQueryBuilder : IQueryBuilder, IDisposable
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
        /// Puts the name of all FROM tables.
        /// </summary>
        void AddFromTables( params object[] tables );
        
        /// <summary>
        /// Clear the name of all FROM tables.
        /// </summary>
        void ClearFromTables();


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
        /// Remove a statement.
        /// </summary>
        void Clear();
    }
}
