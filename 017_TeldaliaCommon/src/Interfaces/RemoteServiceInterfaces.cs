using System.Collections.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Entities;
using Teldalia.Common.Net;
using Teldalia.Common.Security;
using Teldalia.Common.Watchdog;

namespace Teldalia.Common.Interfaces
{
    /// <summary>
    /// A remoted service of a server: answers whether it is alive and which version it speaks.
    /// </summary>
    public interface IRemoteService
    {
        bool IsAlive();
        double GetVersion();
    }

    /// <summary>
    /// A service whose state the watchdog polls.
    /// </summary>
    public interface IWatchableService
    {
        ProcessStatusInfo GetServiceStatus();
    }

    /// <summary>
    /// Security service of the Media Control Server (SecurityService.rem): logins, server
    /// tokens and sessions.
    /// </summary>
    public interface ISecurityService
    {
        string SecurityKey { get; }
        string GetSessionID();
        List<Session> GetSessions();
        SecurityToken ConnectServer(int serverID, string _securityKey);
        bool LoginApplication(ClientApplicationType appType, string passHash);
        User GetUser(SecurityToken token);
        Server GetServer(SecurityToken token);
    }
}
