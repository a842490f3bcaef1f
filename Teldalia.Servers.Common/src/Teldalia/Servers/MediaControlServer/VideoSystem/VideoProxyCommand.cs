/*
 * Declares an IVideoProxy that tells whether a service, command and parameters target it, plus an
 * empty class.
 */
using Teldalia.Servers.Common.VideoSystem;
using Teldalia.Common.VideoSystem.Interfaces;

namespace Teldalia.Servers.MediaControlServer.VideoSystem
{
    public interface IVideoProxyCommandTarget : IVideoProxy
    {
        bool IsCommandTarget(int ServiceID, int CommmandID, IVideoParameters InputParameters);
    }

    class VideoProxyCommand
    {
    }
}
