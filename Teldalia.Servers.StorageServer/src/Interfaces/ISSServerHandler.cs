using Teldalia.Common;
using Teldalia.Common.EventSystem;

namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Receives event messages from the server.
    /// </summary>
    public interface ISSServerHandler
    {
        void OnEventMessage(EventMessage eventMessage);
    }
}
