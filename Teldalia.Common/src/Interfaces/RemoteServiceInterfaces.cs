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
}
