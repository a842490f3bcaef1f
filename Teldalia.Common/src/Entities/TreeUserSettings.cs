/*
 * Two tree settings: ShowDeviceCode is 0 and DeviceCodeType is 1.
 */
namespace Teldalia.Common.Entities
{
	public enum TreeUserSettings
	{
		ShowDeviceCode,
		DeviceCodeType
	}
}
