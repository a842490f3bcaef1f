/*
 * Connection states a client can report: OK, Disconnected, Problem or Connecting.
 */
using Teldalia.Common.Client;

namespace Teldalia.Common.Client
{
	//----------------------------------------------------------------------------------
	public enum ConnectionStatus
	{
		OK,
		Disconnected,
		Problem,
		Connecting
	}

}
