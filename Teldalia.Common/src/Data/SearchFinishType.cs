/*
 * States how a search finished: None, a limited result set, or reaching the end.
 */
namespace Teldalia.Common.Data
{
	public enum SearchFinishType
	{
		None,
		LimitedResultSet,
		ReachedToEnd
	}
}
