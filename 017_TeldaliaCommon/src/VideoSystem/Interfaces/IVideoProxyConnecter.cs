namespace Teldalia.Common.VideoSystem.Interfaces
{
    /// <summary>
    /// Joins proxies of other video systems under a proxy ID.
    /// </summary>
    public interface IVideoProxyConnecter
    {
        void ConnectProxy(int proxyID, IVideoProxy proxy);
        void DisconnectProxy(int proxyID);
    }
}
