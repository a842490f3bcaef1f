/*
 * Carries a transaction ID, and optionally a completion type, as event data; built with only an
 * ID, CompleteType keeps its enum default value.
 */
using System;

namespace Teldalia.Common.Data
{
	[Serializable]
	public class TransactionEventArgs : EventArgs
	{
		private int transactionID;
		private TransactionCompleteType completeType;

		public TransactionEventArgs(int transID)
		{
			this.transactionID = transID;
		}

		public TransactionEventArgs(int transID, TransactionCompleteType type)
		{
			this.transactionID = transID;
			this.completeType = type;
		}

		public int TransactionID
		{
			get {return transactionID;}
		}

		public TransactionCompleteType CompleteType
		{
			get {return completeType;}
		}
	}
}
