using System;
using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common.Entities;
using Teldalia.Common.Net;

namespace Teldalia.Common.Security
{
    /// <summary>
    /// The session of another server connected with its server token.
    /// </summary>
    [Serializable]
    public class ServerSession : Session
    {
        public ServerSession(HostInformation hostInfo, SecurityToken token, Server server)
            : base(hostInfo, token, Guid.NewGuid().ToString())
        {
            Server = server;
        }

        public Server Server { get; private set; }

        public override string DisplayName
        {
            get { return Server != null ? Server.ServerName : string.Empty; }
        }

        public override bool IsServerSession
        {
            get { return true; }
        }

        public override int RelatedEntityID
        {
            get { return Server != null ? Server.ServerID : 0; }
        }

        public override string RelatedEntityName
        {
            get { return DisplayName; }
        }

        public override string RelatedEntityTypeName
        {
            get { return typeof(Server).Name; }
        }
    }
}
