using System.ComponentModel;
using Teldalia.Common.Data;
using Teldalia.Common.Interfaces;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    /// <summary>
    /// A problem notification of a user's settings (loaded and saved through the user settings
    /// manager): whether it is on, and whether it changed since the last reset.
    /// </summary>
    public abstract class NotificationBase : INotifyPropertyChanged, ITrackChanges
    {
        protected bool entityChanged;
        private bool enable;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        protected abstract NotificationTypes NotificationType { get; }

        public bool Enable
        {
            get { return enable; }
            set
            {
                if (enable == value)
                    return;

                enable = value;
                this.entityChanged = true;
                OnPropertyChanged("Enable");
            }
        }

        public bool HasChanged()
        {
            return entityChanged;
        }

        public virtual void ResetChangeFlags()
        {
            entityChanged = false;
        }
    }
}
