/*
 * A single device-permission setting key, NetworkDevice, at 0.
 */
namespace Teldalia.Common.Entities
{
    public enum DevicePermSettingKeys
    {
        NetworkDevice = 0
    }
}
