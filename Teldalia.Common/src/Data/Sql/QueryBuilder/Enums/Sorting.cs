namespace Teldalia.Common.Data.Sql.QueryBuilder.Enums 
{
	/// <summary>
	/// An identifier of sorting order.
	/// </summary>
	public enum Sorting 
	{
		/// <summary>
		/// Sorts the sequence in ascending order.
		/// </summary>
		Ascending = 0,
		/// <summary>
		/// Sorts the sequence in descending order.
		/// </summary>
		Descending = 1
	}
}
