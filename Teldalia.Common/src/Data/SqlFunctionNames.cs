/*
 * Names of SQL functions and keywords a query can apply: Count, Distinct and Sum.
 */
namespace Teldalia.Common.Data
{
	public enum SqlFunctionNames
	{
		Count,
		Distinct,
		Sum
	}
}
