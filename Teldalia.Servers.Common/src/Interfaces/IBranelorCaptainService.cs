/*
 * Declares the captain service, which adds to gateway registration a ServerConnected event
 * carrying the connected server, plus calls to request registration, start failover and restart
 * the data, video, event and security services.
 */
using Teldalia.Common.Interfaces;

namespace Teldalia.Servers.Common.Interfaces
{
    public delegate void ServerConnectedHandler(Teldalia.Common.Entities.Server connectedServer);

    /// <summary>
    /// the purpose of this service is to stop/start BRANELOR captain thread
    /// 
    /// </summary>
    public interface IBranelorCaptainService : IServerConnectionService
    {
        event ServerConnectedHandler ServerConnected;
        void RequestGatewayRegistration(int serverID);
        void StartBranelorFailover();
        void StartSSFailover(int serverID);
        void StopSSFailover(int serverID);
        void RestartDataService();
        void RestartVideoService();
        void RestartEventService();
        void RestartSecurityService();
    }
}
