namespace Teldalia.Common.VideoSystem.Interfaces
{
    /// <summary>
    /// The video engine as the servers drive it: services are registered, started and stopped,
    /// and parameter sets are made by the adapter.
    /// </summary>
    public interface IVideoAdapter : IVideoProxy
    {
        void RegisterService(int ServiceID, object ServiceName, IVideoParameters Parameters);
        void StartService(int ServiceID, IVideoParameters Parameters);
        void StopService(int ServiceID);
        IVideoParameters CreateParameter();
    }
}
