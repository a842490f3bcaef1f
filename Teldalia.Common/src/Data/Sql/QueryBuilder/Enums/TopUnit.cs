using System;

namespace Teldalia.Common.Data.Sql.QueryBuilder.Enums
{
	/// <summary>
	///  A identifier of the range of record.
	/// </summary>
	public enum TopUnit
	{
		/// <summary>
		/// Output range : N records
		/// </summary>
		Records,

        /// <summary>
		/// Output range : N percent
		/// </summary>
        [Obsolete("Do not use this unit for migration to other database.")]
		Percent
	}
}
