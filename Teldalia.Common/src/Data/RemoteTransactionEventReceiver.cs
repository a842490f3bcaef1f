/*
 * Raises TransactionBegin or TransactionComplete when the matching On method is called, forwarding
 * the given arguments with this receiver as sender; when nobody subscribes, nothing is raised.
 */
namespace Teldalia.Common.Data
{
	using Teldalia.Common.Generic;
	using Teldalia.Common.Data;

	public class RemoteTransactionEventReceiver : MarshalByRefForever, ITransactionEventReceiver
	{
		public event TransactionEventHandler TransactionBegin;
		public void OnTransactionBegin( TransactionEventArgs e )
		{
			if( TransactionBegin != null )
				TransactionBegin( this, e );
		}

		public event TransactionEventHandler TransactionComplete;
		public void OnTransactionComplete( TransactionEventArgs e )
		{
			if( TransactionComplete != null )
				TransactionComplete( this, e );
		}
	}
}
