using System;
using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Net;

namespace Teldalia.Common.Security
{
    /// <summary>
    /// The session of a client program that a user logged in with.
    /// </summary>
    [Serializable]
    public class ClientSession : Session
    {
        public ClientSession(HostInformation hostInfo, SecurityToken token, ClientApplicationType appType, User user)
            : base(hostInfo, token, Guid.NewGuid().ToString())
        {
            ClientApplicationType = appType;
            User = user;
        }

        public ClientApplicationType ClientApplicationType { get; private set; }

        public User User { get; private set; }

        /// <summary>
        /// ID of the host (client PC) entity the login was recorded under; 0 while unknown.
        /// </summary>
        public int HostID { get; set; }

        public override string DisplayName
        {
            get { return User != null ? User.UserName : string.Empty; }
        }

        public override bool IsServerSession
        {
            get { return false; }
        }

        public override int RelatedEntityID
        {
            get { return User != null ? User.UserID : 0; }
        }

        public override string RelatedEntityName
        {
            get { return DisplayName; }
        }

        public override string RelatedEntityTypeName
        {
            get { return typeof(User).Name; }
        }
    }
}
