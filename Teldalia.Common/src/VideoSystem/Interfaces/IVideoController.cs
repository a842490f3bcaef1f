using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Common.VideoSystem.Interfaces
{
    /// <summary>
    /// Sends one command to a service of the video system.
    /// </summary>
    public interface IVideoController
    {
        CommandContext ControlService(int ProxyID, int ServiceID, int CommandID, IVideoParameters InputParameters, ref IVideoParameters OutputParameters, int ExecuteMode, int LifeTime);
    }
}
