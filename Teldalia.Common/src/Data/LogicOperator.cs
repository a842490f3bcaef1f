/*
 * Names three logical operators: And, Or and None.
 */
namespace Teldalia.Common.Data
{
	public enum LogicOperator
	{
		And,
		Or,
		/// <summary>
		/// None comes last, so the default value 0 means And.
		/// </summary>
		None
	}
}
