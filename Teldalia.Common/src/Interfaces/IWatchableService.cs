using Teldalia.Common.Watchdog;

namespace Teldalia.Common.Interfaces
{
    /// <summary>
    /// A remote service whose health the watchdog asks for.
    /// </summary>
    public interface IWatchableService : IRemoteService
    {
        ProcessStatusInfo GetServiceStatus();
    }
}
