/*
 * Connection lifetime choice: kept open indefinitely, or held only for a transaction.
 */
namespace Teldalia.Common.Data.Sql
{
	public enum SqlConnLifeTimeType
	{
		Infinite,
		Transaction
	}
}
