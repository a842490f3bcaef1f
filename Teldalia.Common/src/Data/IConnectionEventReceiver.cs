/*
 * Pairs each connection event (lost, restored, and main or sub database mirroring error) with an
 * On method of the same name that takes EventArgs. A sender can call that method to deliver the
 * notification to the receiver.
 */
using System;

namespace Teldalia.Common.Data
{
	public interface IConnectionEventReceiver
	{
		event EventHandler ConnectionLost;
		event EventHandler ConnectionRestored;
		void OnConnectionLost(EventArgs e);
		void OnConnectionRestored(EventArgs e);
        event EventHandler MainDatabaseMirroringError;
	    void OnMainDatabaseMirroringError(EventArgs e);
        event EventHandler SubDatabaseMirroringError;
        void OnSubDatabaseMirroringError(EventArgs e);

	}
}
