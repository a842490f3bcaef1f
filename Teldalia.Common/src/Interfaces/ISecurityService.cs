using System.Collections.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Net;
using Teldalia.Common.Security;

namespace Teldalia.Common.Interfaces
{
    /// <summary>
    /// Remote security service of the media control server (SecurityService.rem): user and
    /// application log-in, server tokens and sessions.
    /// </summary>
    public interface ISecurityService : IRemoteService
    {
        string SecurityKey { get; }

        string GetSessionID();

        User Login(ClientApplicationType appType, string name, string password, bool requireAdmin);

        User Login(string DomainUserName);

        void SetUsagePurpose(int purposeID);

        SecurityToken ConnectServer(int serverID, string _securityKey);

        bool LoginApplication(ClientApplicationType appType, string passHash);

        bool ValidateToken(SecurityToken token);

        User GetUser(SecurityToken token);

        List<Session> GetSessions();

        Server GetServer(SecurityToken token);

        string GetBRANELORMachineInformation();
    }
}
