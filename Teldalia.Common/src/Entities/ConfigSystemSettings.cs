/*
 * Twenty-one consecutive configuration keys, 0–20. Most are named as hide, show or use switches,
 * while others, such as MaxChildDeviceCount and DefaultLiveStream, are not named as switches. The
 * values are indexes, not bit flags.
 */
namespace Teldalia.Common.Entities
{
    public enum ConfigSystemSettings
    {
        HideScheduleSetting = 0,
        HideSystemSetting = 1,
        HideMapSetting = 2,
        HideIntegrationSetting = 3,
        HideDefaultPermission = 4,
        ShowLastDeviceCode = 5,
        HidePasswordPolicy = 6,
        HideAccountPolicy = 7,
        UseIPFinder = 8,
        MaxChildDeviceCount = 9,
        HideSmtpSetting = 10,
        ShowAlarmResources = 11,
        ShowInteropServers = 12,
        UseTextButtonInGroup = 13,
        DefaultLiveStream = 14,
        DefaultVAStream = 15,
        ChangeDefaultPassword = 16,
        DistinguishDefaultEvent = 17,
        SiteInformations = 18,
        UseIPRangeAddition = 19,
        ShowDeviceSite = 20
    }
}
