/*
 * Event signature for transaction begin and complete, carrying the sender and
 * TransactionEventArgs.
 */
namespace Teldalia.Common.Data
{
	public delegate void TransactionEventHandler(object sender, TransactionEventArgs e);
}
