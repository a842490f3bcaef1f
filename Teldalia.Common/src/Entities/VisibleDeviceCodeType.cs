/*
 * Which code to show: DeviceCode is 0 and CameraCode is 1.
 */
namespace Teldalia.Common.Entities
{
	public enum VisibleDeviceCodeType
	{
		DeviceCode,
		CameraCode
	}
}
