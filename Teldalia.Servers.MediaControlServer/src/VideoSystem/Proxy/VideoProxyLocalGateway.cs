/*
 * Implements the command-target check for this gateway by rejecting every request.
 */
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.VideoSystem.Interfaces;

namespace Teldalia.Servers.MediaControlServer.VideoSystem.Proxy
{
    internal partial class VideoProxyLocalGateway:IVideoProxyCommandTarget
    {
        public bool IsCommandTarget(int ServiceID, int CommmandID, IVideoParameters InputParameters)
        {
            // The parameters are never read, so even null input gives false.
            return(false);
        }
    }
}
