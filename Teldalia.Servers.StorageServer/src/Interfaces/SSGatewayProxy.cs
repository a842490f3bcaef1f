using System;

using Belikov.GenuineChannels.TransportContext;

using Teldalia.Servers.Common.General;
using Teldalia.Servers.StorageServer.DataObjects;
using Teldalia.Servers.StorageServer.Services;
using Teldalia.Servers.StorageServer;
using Teldalia.Servers.StorageServer.SubSystems;

using Teldalia.Common.EventSystem;
using Teldalia.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Net;
using Teldalia.Common;



namespace Teldalia.Servers.StorageServer.Interfaces
{
    /// <summary>
    /// Carries the host information of the disconnected gateway, so the handler knows which one was
    /// lost.
    /// </summary>
    public delegate void GatewayEventHandler(HostInformation hostInformation);

    /// <summary>
    /// Link from this storage server to the central gateway, which also supplies a remote data
    /// service.
    /// </summary>
    public interface ISSGatewayProxy : IEventService
    {        
        IDataService DataService
        {
            get;
        }       

        Server RemoteServer
        {
            get;
        }
        event VoidDelegate GatewayConnected;
        event GatewayEventHandler GatewayDisconnected;       

        bool IsGatewayConnected
        {
            get;
        }

        /// <summary>
        /// The security key is passed together with both server records, so registration identifies
        /// this server to the gateway.
        /// </summary>
        void RunGatewayRegistration(Server branelorServer, Server storageServer, String securityKey);
        void RunReconnectGateway();
        void Stop();
        /// <summary>
        /// Blocks for up to the given timeout; the bool result reports whether a connection arrived
        /// in time.
        /// </summary>
        bool WaitConnectFromGateway(int timeout);

        /// <summary>
        /// Resolves a security token to the server or user it belongs to.
        /// </summary>
        Server GetServer(SecurityToken token);             
        User GetUser(SecurityToken token);

    }

}
