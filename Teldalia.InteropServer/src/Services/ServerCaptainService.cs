using System;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Interfaces;
using Teldalia.Servers.Common.Interfaces;

namespace Teldalia.InteropServer.Services
{
    /// <summary>
    /// CaptainService.rem of the Interop Server: the Media Control Server registers itself here,
    /// and the registration names the server to connect to and the key to connect with.
    /// </summary>
    public class ServerCaptainService : MarshalByRefForever, IServerConnectionService
    {
        const double SERVICE_VERSION = 1.0;

        private Server mediaControlServer;
        private Server thisServer;
        private string securityKey;

        public event EventHandler MainServerRegistered;

        /// <summary>
        /// Server record of the Media Control Server that registered last.
        /// </summary>
        public Server MediaControlServer
        {
            get { return mediaControlServer; }
        }

        /// <summary>
        /// Server record of this Interop Server as the Media Control Server knows it.
        /// </summary>
        public Server ThisServer
        {
            get { return thisServer; }
        }

        public string SecurityKey
        {
            get { return securityKey; }
        }

        public void RegisterGatewayBRANELOR(Server branelorServerRecord, Server remoteServer, string securityKey)
        {
            this.mediaControlServer = branelorServerRecord;
            this.thisServer = remoteServer;
            this.securityKey = securityKey;

            EventHandler temp = MainServerRegistered;
            if (temp != null)
            {
                temp(this, EventArgs.Empty);
            }
        }

        public bool IsAlive()
        {
            return true;
        }

        public double GetVersion()
        {
            return SERVICE_VERSION;
        }
    }
}
