/*
 * Pairs the TransactionBegin and TransactionComplete events with On hooks that take
 * TransactionEventArgs.
 */
namespace Teldalia.Common.Data
{
	public interface ITransactionEventReceiver
	{
		event TransactionEventHandler TransactionBegin;
		event TransactionEventHandler TransactionComplete;
		void OnTransactionBegin(TransactionEventArgs e);
		void OnTransactionComplete(TransactionEventArgs e);
	}
}
