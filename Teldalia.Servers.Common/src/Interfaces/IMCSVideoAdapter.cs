/*
 * Extends a video adapter to register a client session by token and ID, and unregister by ID.
 */
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.Net;

namespace Teldalia.Servers.Common.Interfaces
{
    public interface IMCSVideoAdapter : IVideoAdapter
    {
        void RegisterClientSession(SecurityToken token, string clientID);
        void UnregisterClientSession(string clientID);      
    }
}
