namespace Teldalia.Common.Data.Sql.QueryBuilder.Enums
{
	/// <summary>
	/// An identifier of join type between two tables. (Inner/Left/Right/Outer)
	/// </summary>
	public enum JoinType
	{
		/// <summary>
		/// If there are any rows that do not match the join criteria on either or both sides
		/// of the join, those rows are simply left out of the query results.
		/// </summary>
		InnerJoin=0,
		/// <summary>
		/// Is the process of preserving some rows even if they will not have corresponding
		/// rows in the joined table.
		/// </summary>
		OuterJoin,
		/// <summary>
		/// A left join (or left outer join) preserves unmatched rows from first table
		/// </summary>
		LeftJoin,
		/// <summary>
		/// A right join (or right outer join) preserves unmatched from the second table.
		/// </summary>
		RightJoin
	}
}
