/*
 * Callback for a server change, passing the kind of change and the server.
 */
using Teldalia.Common.Entities;

namespace Teldalia.Common.Data
{
	public delegate void IVCPServerChanged(TypeOfDataChange dataChangeType, IVCPServerEntity server);
}
