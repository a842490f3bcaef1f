using Teldalia.Common.Interfaces;

namespace Teldalia.Servers.Common.Interfaces
{
    /// <summary>
    /// These failover calls return bool, unlike the void versions on IBranelorCaptainService.
    /// </summary>
    public interface ISSCaptainService : IServerConnectionService
    {
        //SS Captain Service API start here
        bool StartSSFailover(int serverID);
        bool StopSSFailover(int serverID);
    }
}
