using Teldalia.Common.Interfaces;

namespace Teldalia.Servers.Common.Interfaces
{
    /// <summary>
    /// The failover check service of a media control server (BRANELORFailoverService on port
    /// 8798), which a standby server polls to see whether the gateway is alive.
    /// </summary>
    public interface IMCSFailoverService : IRemoteService
    {
    }
}
