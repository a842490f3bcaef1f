/*
 * Holds the reporting period of a device-connection-lost notification. The period starts at
 * PeriodRange.Default, which is 10. Assigning a different value marks the inherited entityChanged
 * flag and raises PropertyChanged for "Period".
 */
using Teldalia.Common.Data;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    public class DeviceConnectionLostNotification : NotificationBase
    {
        private int notificationPeriod;

        public DeviceConnectionLostNotification()
        {
            notificationPeriod = (int)PeriodRange.Default;
        }

        protected override NotificationTypes NotificationType
        {
            get { return NotificationTypes.DeviceConnectionLostNotification; }
        }

        public int Period
        {
            get
            {
                return notificationPeriod;
            }

            set
            {
                // Assigning the current value returns here, so the entity is not marked changed
                // and no event fires.
                if (notificationPeriod == value)
                    return;

                notificationPeriod = value;

                this.entityChanged = true;
                OnPropertyChanged("Period");
            }
        }

        /// <summary>
        /// This only delegates to NotificationBase, so clearing entityChanged depends on the base
        /// implementation.
        /// </summary>
        public override void ResetChangeFlags()
        {
            base.ResetChangeFlags();
        } 

        /// <summary>
        /// The constructor takes Default from here. Minimum and Maximum give the 5 to 60 bounds for
        /// callers, and the setter stores any int.
        /// </summary>
        public enum PeriodRange
        {
            Minimum = 5,
            Maximum = 60,
            Default = 10
        }
    }
}
