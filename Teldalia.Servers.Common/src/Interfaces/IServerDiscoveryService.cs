/*
 * Declares a remote service that registers and updates the server list with the BRANELOR and
 * primary servers, and looks up BRANELOR or a server by host name and type.
 */
using Teldalia.Common.Interfaces;
using Teldalia.Common.Entities;

namespace Teldalia.Servers.Common.Interfaces
{
    public interface IServerDiscoveryService : IRemoteService
    {
        void RegisterBRANELORService(Server BRANELOR, Teldalia.Common.Generic.SortedBindingList<Server> servers);
        void RegisterServers(Teldalia.Common.Generic.SortedBindingList<Server> servers, Server PrimaryMS);
        void UpdateServers(Teldalia.Common.Generic.SortedBindingList<Server> servers);
        Server GetBRANELOR();
        Server GetServerInformation(string HostName, ServerType type);
    }
}
