/*
 * A single device-model setting key, HealthCheck, at 0.
 */
namespace Teldalia.Common.Entities
{
    public enum DeviceModelSettingKeys
    {
        HealthCheck = 0
    }
}
