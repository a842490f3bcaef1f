/*
 * Interop server commands, with Unknown fixed at 0.
 */
namespace Teldalia.Common.EventSystem
{
    public enum InteropServerCommand
    {
        Unknown = 0,
        ChangeDevicePassword,
        ConnectToDevice,
        StartRtspStream,
        StopRtspStream,

        ActivateRtspStream
    }
}
