/*
 * A single device setting name, TrackingGroup_Scenario, at 0.
 */
namespace Teldalia.Common.Entities
{
    public enum DeviceSettingNames
    {
        TrackingGroup_Scenario = 0
    }
}
