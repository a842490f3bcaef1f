using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// Notification shown when a camera loses its video; its period as the device connection's.
    /// </summary>
    public class VideoLossNotification : DeviceConnectionLostNotification
    {
        protected override NotificationTypes NotificationType
        {
            get { return NotificationTypes.VideoLossNotification; }
        }
    }
}
