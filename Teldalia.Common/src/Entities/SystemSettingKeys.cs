/*
 * Names the groups that system settings are stored under, valued 0 to 9 in declared order.
 */
namespace Teldalia.Common.Entities
{
    public enum SystemSettingKeys
    {
        General,
        ExportSetting,
        RecognitionCommonSetting,
        ConfigSetting,
        HealthCheckSetting,
        InteropServerSetting,
        GISSetting,
        Live,
		Search,
		EventMonitor
    }
}
