using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Common.VideoSystem.Interfaces
{
    /// <summary>
    /// Remote video service of a server (Media Control Server, Storage Server).
    /// </summary>
    public interface IVideoService
    {
        void RegisterCallback(IVideoCallback Callback);
        CommandContext ControlService(int ProxyID, int ServiceID, int CommandID, IVideoParameters InputParameters, ref IVideoParameters OutputParameters, int ExecuteMode, int LifeTime);
    }
}
