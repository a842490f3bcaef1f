/*
 * Six custom field keys, 0–5, with IsConnected as the default.
 */
namespace Teldalia.Common.Entities
{
    public enum DeviceCustomField
    {
        IsConnected = 0,
        LastUpdatedIsConnectedTime = 1,
        IP = 2,
        HardwareDeviceName = 3,
        FailoverServerID = 4,
        LastLogFileTime = 5
    }
}
