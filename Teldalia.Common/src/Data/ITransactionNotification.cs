/*
 * Exposes begin and complete events for transactions.
 */
namespace Teldalia.Common.Data
{
	public interface ITransactionNotification
	{
		event TransactionEventHandler TransactionBegin;
		event TransactionEventHandler TransactionComplete;
	}
}
