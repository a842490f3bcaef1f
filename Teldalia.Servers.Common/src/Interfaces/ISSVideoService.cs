/*
 * Combines the video service, remote service, proxy and controller roles with token registration
 * and with registering and unregistering remote hosts by host ID.
 */
using System;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Net;

namespace Teldalia.Servers.Common.Interfaces
{
    public interface ISSVideoService : 
        IVideoService,
        IRemoteService,
        IVideoProxy,
        IVideoController
    {
        bool RegisterToken(SecurityToken token);

        /// <summary>
        /// Marked obsolete; the user-ID overload takes the same host ID and peer IP.
        /// </summary>
        [Obsolete("Unused from 1.0 to")]
        int RegisterRemoteHost(string hostID, string peerIP, SecurityToken token);

        int RegisterRemoteHost(string hostID, string peerIP, int userID);
        void UnregisterRemoteHost(string hostID);
    }
}
