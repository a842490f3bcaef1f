using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;

namespace Teldalia.Servers.Common.Interfaces
{
    /// <summary>
    /// Shared base of both captain services, which register gateway BRANELOR through it.
    /// </summary>
    public interface IServerConnectionService : IRemoteService
    {
        void RegisterGatewayBRANELOR(Server branelorServerRecord, Server remoteServer, string securityKey);
    }
}
