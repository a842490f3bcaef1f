using System;
using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common.Entities;
using Teldalia.Common.Net;

namespace Teldalia.Common.Security
{
    /// <summary>
    /// Session of a server (storage, interop, standby media control server) connected with its
    /// server token. Its related entity is the server record.
    /// </summary>
    [Serializable]
    public class ServerSession : Session
    {
        private readonly Server server;

        public ServerSession(HostInformation hostInfo, SecurityToken token, Server server)
            : base(hostInfo, token, Guid.NewGuid().ToString())
        {
            this.server = server;
        }

        public Server Server
        {
            get { return server; }
        }

        public override string DisplayName
        {
            get { return server == null ? string.Empty : server.ServerName; }
        }

        public override bool IsServerSession
        {
            get { return true; }
        }

        public override int RelatedEntityID
        {
            get { return server == null ? 0 : server.ID; }
        }

        public override string RelatedEntityName
        {
            get { return DisplayName; }
        }

        public override string RelatedEntityTypeName
        {
            get { return Server.TypeName; }
        }
    }
}
