using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// Notification shown when a storage server connection is lost; its period as the device
    /// connection's.
    /// </summary>
    public class SSConnectionLostNotification : DeviceConnectionLostNotification
    {
        protected override NotificationTypes NotificationType
        {
            get { return NotificationTypes.SSConnectionLostNotification; }
        }
    }
}
