/*
 * Event data naming a transfer request and its transferred byte count, which the one-argument
 * constructor sets to zero.
 */
using System;

namespace Teldalia.Common.Protocols.Export
{
	public class TransmissionEventArgs : EventArgs
	{
		protected int requestID;
		protected int transferedDataSize;

		public TransmissionEventArgs(int id) : this(id, 0) { requestID = id; }

		public TransmissionEventArgs(int id, int dataSize)
		{
			requestID = id;
			transferedDataSize = dataSize;
		}

		public int RequestID { get { return requestID; } }
		public int TransferedDataSize { get { return transferedDataSize; } }
	}
}
