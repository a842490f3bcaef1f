using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Types;

namespace Teldalia.Client.Shared
{
    /// <summary>
    /// How the video engine restarts the source of a device (the "Command" value of RestartSource).
    /// </summary>
    public enum RestartSourceCmd
    {
        Soft,
        Hard,
        Reconnect,
        KillProcess
    }

    public partial class VideoManager
    {
        /// <summary>
        /// Asks the video engine that holds the device's source to restart it.
        /// </summary>
        public CommandResult RestartSourceDevice(Device device, RestartSourceCmd command)
        {
            return remoteDeviceService.RestartSource(device.ID, (int)command);
        }
    }
}
