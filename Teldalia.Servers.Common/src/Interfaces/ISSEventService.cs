using Teldalia.Common.EventSystem;

namespace Teldalia.Servers.Common.Interfaces
{
    /// <summary>
    /// The storage server's event service (SSEventService.rem): takes events reported by remote
    /// reporters and the Media Control Server.
    /// </summary>
    public interface ISSEventService : IRemoteEventService
    {
    }
}
