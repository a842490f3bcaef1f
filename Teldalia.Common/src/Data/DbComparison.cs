/*
 * Comparison operators for database filter conditions, running from equality and LIKE through
 * ordering to In.
 */
namespace Teldalia.Common.Data
{
	public enum DbComparison
	{
		Equals,
		NotEquals,
		Like,
		NotLike,
		GreaterThan,
		GreaterOrEquals,
		LessThan,
		LessOrEquals,
		In
	}
}
