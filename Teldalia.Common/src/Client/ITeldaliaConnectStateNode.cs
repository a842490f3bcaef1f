/*
 * A tree node that also reports a connection status and its display text for a given connection
 * type.
 */
namespace Teldalia.Common.Client
{
	public interface ITeldaliaConnectStateNode : ITeldaliaTreeNodeEx, ITeldaliaTreeNode
	{
		ConnectionStatus	GetConnectionStatus(ConnectionType type);
		string				GetConnectionStatusText(ConnectionType type);
	}
}
