/*
 * How a transaction completed; None comes first, so it is the default, followed by Commit and
 * Rollback.
 */
namespace Teldalia.Common.Data
{
	public enum TransactionCompleteType
	{
		None,
		Commit,
		Rollback
	}

}
