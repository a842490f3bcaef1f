using System;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
	/// <summary>
	/// The builder for the INSERT clause of a SQL.
	/// </summary>
	public interface IInsertQueryBuilder : IQueryBuilder , IDisposable
	{        
		/// <summary>
		/// Table object to insert in INSERT clause of SQL.
		/// </summary>
        object InsertTable { get; }

        /// <summary>
        /// Column objects included in INSERT clause of SQL.
        /// </summary>
        object[] SelectedColumns { get; }

        /// <summary>
        /// Values for columns included in INSERT clause of SQL.
        /// </summary>
        object[] ColumnValues { get; }


        /// <summary>
        /// Puts the name of insert table.
        /// </summary>
        /// <param name="table">Table object.<para>It can be specified as string.</para>
        /// <para>Only complete format such as {0}.{1} or {0}.{1}.{2} in case of specifying
        ///	source table and column name provided that the source is defined as your table schema.</para></param>
        void SetInsertTable( object table );

        /// <summary>
        /// Clear all columns in INSERT clause of SQL.
        /// </summary>
        void ClearColumns();

        /// <summary>
        /// Puts the name of all columns in INSERT clause of SQL.
        /// </summary>
        /// <param name="columns">
        /// Column objects.
        /// <para>The parameter value pair can be specified.</para>
        /// <para>The raw Sql text can be used. You can write any Sql text that is set of wrapping {RawSql} like {RawSql}(20 + 100).</para></param>
        void AddColumns(params object[] columns);


        /// <summary>
        /// Clear all value in INSERT clause of SQL.
        /// </summary>
        void ClearColumnValues();

        /// <summary>
        /// Puts values for all columns in INSERT clause of SQL.
        /// </summary>
        void AddColumnValue( params object[] values );


		/// <summary>
		/// Clear all statement included in this clause.
		/// </summary>
		void Clear();
	}
}
