using System;
using System.Data.Common;

using Teldalia.Common.Data.Sql.Adapter;

namespace Teldalia.Common.Data.Sql.QueryBuilder
{
	/// <summary>
	/// The builder for Sql strings.
	/// </summary>
	public interface IQueryBuilder : IDisposable
	{
        /// <summary>
        /// Gets or sets the sql manager.
        /// </summary>
        ISqlAdapter SqlAdapter { get; set; }
		
        /// <summary>
		/// Generates the DbCommand by given DbManager.
		/// </summary>
        /// <returns>The DbCommand instance.</returns>
        DbCommand BuildCommand();

		/// <summary>
		/// Generates the sql with all of the specified options.
		/// </summary>
		/// <returns>The successfully generated sql string.</returns>
		string BuildQuery();
	}
}
