using System;
using Belikov.GenuineChannels.TransportContext;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Net;

namespace Teldalia.Common.Security
{
    /// <summary>
    /// Session of a client application logged in by a user. Its related entity is the user.
    /// </summary>
    [Serializable]
    public class ClientSession : Session
    {
        private readonly ClientApplicationType clientApplicationType;
        private readonly User user;

        [NonSerialized]
        private UserPermissionManager userPermissionManager;

        public ClientSession(HostInformation hostInfo, SecurityToken token, ClientApplicationType appType, User user)
            : base(hostInfo, token, Guid.NewGuid().ToString())
        {
            this.clientApplicationType = appType;
            this.user = user;
        }

        public ClientApplicationType ClientApplicationType
        {
            get { return clientApplicationType; }
        }

        public User User
        {
            get { return user; }
        }

        /// <summary>
        /// The Host record of the client machine, set when the user logs in.
        /// </summary>
        public int HostID { get; set; }

        /// <summary>
        /// The usage purpose the user chose for this session; 0 until one is set.
        /// </summary>
        public int UsagePurposeID { get; set; }

        /// <summary>
        /// Built on first use from the user's permissions in the user's data store.
        /// </summary>
        public UserPermissionManager UserPermissionManager
        {
            get
            {
                if (userPermissionManager == null && user != null)
                    userPermissionManager = new UserPermissionManager(user, user.DataStore);
                return userPermissionManager;
            }
        }

        public override string DisplayName
        {
            get { return user == null ? string.Empty : user.UserName; }
        }

        public override bool IsServerSession
        {
            get { return false; }
        }

        public override int RelatedEntityID
        {
            get { return user == null ? 0 : user.ID; }
        }

        public override string RelatedEntityName
        {
            get { return DisplayName; }
        }

        public override string RelatedEntityTypeName
        {
            get { return User.TypeName; }
        }
    }
}
