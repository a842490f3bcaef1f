/*
 * Raises four events (connection lost, connection restored, and main or sub database mirroring
 * errors), each from its own public On method, with this receiver as sender.
 */
namespace Teldalia.Common.Data
{
	using System;

	using Teldalia.Common.Generic;

	public class RemoteConnectionEventReceiver : MarshalByRefForever, IConnectionEventReceiver
	{
		public event EventHandler ConnectionLost;
		public void OnConnectionLost( EventArgs e )
		{
			// With no subscribers the event field is null, so this check skips raising it instead
			// of throwing.
			if( ConnectionLost != null )
				ConnectionLost( this, e );
		}

		public event EventHandler ConnectionRestored;
		public void OnConnectionRestored( EventArgs e )
		{
			if( ConnectionRestored != null )
				ConnectionRestored( this, e );
		}

		public event EventHandler MainDatabaseMirroringError;
		public void OnMainDatabaseMirroringError( EventArgs e )
		{
			if( MainDatabaseMirroringError != null )
				MainDatabaseMirroringError( this, e );
		}

		public event EventHandler SubDatabaseMirroringError;

		public void OnSubDatabaseMirroringError( EventArgs e )
		{
			if( SubDatabaseMirroringError != null )
				SubDatabaseMirroringError( this, e );
		}
	}
}
