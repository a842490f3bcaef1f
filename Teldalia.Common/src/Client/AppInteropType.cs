/*
 * Ways applications can interoperate: window messages, an IPC channel or a TCP channel, as int
 * values 0 to 2.
 */
namespace Teldalia.Common.Client
{
	//----------------------------------------------------------------------------------
	public enum AppInteropType : int
	{
		WindowMessage,
		IpcChannel,
		TcpChannel
	}
}
