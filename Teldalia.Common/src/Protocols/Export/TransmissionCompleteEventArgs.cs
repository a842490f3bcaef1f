/*
 * Event data for a finished transfer: request id and success flag; transferred size stays zero.
 */
namespace Teldalia.Common.Protocols.Export
{
	public class TransmissionCompleteEventArgs : TransmissionEventArgs
	{
		bool transmissionResult;
		public TransmissionCompleteEventArgs(int id, bool result) : base(id)
		{
			transmissionResult = result;
		}

		public bool Result { get { return transmissionResult; } }
	}
}
