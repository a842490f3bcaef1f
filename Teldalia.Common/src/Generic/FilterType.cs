/*
 * Comparison kinds for a filter: equality, greater, less, or containment.
 */
namespace Teldalia.Common.Generic
{
	public enum FilterType
	{
		Equals,
		GreaterThan,
		LessThan,
		Contains
	}
}
