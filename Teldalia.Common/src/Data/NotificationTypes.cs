/*
 * Three notification kinds: video loss, device connection loss and SS connection loss.
 */
namespace Teldalia.Common.Data
{
	public enum NotificationTypes
	{
		VideoLossNotification,
		DeviceConnectionLostNotification,
		SSConnectionLostNotification
	}
}
