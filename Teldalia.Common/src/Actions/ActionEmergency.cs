/*
 * Holds an emergency action's period, announces changes through PropertyChanged, and persists the
 * value under the key Period.
 */
namespace Teldalia.Common.Actions
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [Serializable]
    public class ActionEmergency : ActionBase, INotifyPropertyChanged, ISerializable
    {
        // Events
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        // Methods
        public ActionEmergency()
        {
        }

        public ActionEmergency(int period)
        {
            this._Period = period;
        }

        public ActionEmergency(SerializationInfo info, StreamingContext context)
        {
            // A stream with a missing or unreadable Period falls back to 10, the same value the
            // parameterless constructor starts with.
            try
            {
                this._Period = info.GetInt32("Period");
            }
            catch
            {
                this._Period = 10;
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Period", this._Period);
        }

        // Properties
        public int Period
        {
            get
            {
                return this._Period;
            }
            set
            {
                // Only a differing value is stored and announced to bound controls.
                if (this._Period != value)
                {
                    this._Period = value;
                    this.OnPropertyChanged("Period");
                }
            }
        }

        // Fields
        public const int MaxHostCount = 10;
        private int _Period = 10;
    }
}
