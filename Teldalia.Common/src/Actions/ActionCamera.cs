/*
 * Holds a camera action's tour type and number, raises PropertyChanged only on real changes, and
 * persists both values through ISerializable under the keys TourType and Number.
 */
namespace Teldalia.Common.Actions
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Teldalia.Common.Entities;

    [Serializable]
    public class ActionCamera : ActionBase, INotifyPropertyChanged, ISerializable
    {
        // Events
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        // Methods
        public ActionCamera()
        {
        }

        /// <summary>
        /// Chains to the two-argument constructor with TourType.None.
        /// </summary>
        public ActionCamera(int number) : this(TourType.None, number)
        {
        }

        public ActionCamera(TourType type, int number)
        {
            this._TourType = type;
            this._Number = number;
        }

        public ActionCamera(SerializationInfo info, StreamingContext context)
        {
            // Each value is read separately, so one missing entry does not reset the other. A
            // missing Number becomes 0, not the field default of 1 that the parameterless
            // constructor keeps.
            try
            {
                this._TourType = (TourType) info.GetValue("TourType", typeof(TourType));
            }
            catch
            {
                this._TourType = TourType.None;
            }
            try
            {
                this._Number = info.GetInt32("Number");
            }
            catch
            {
                this._Number = 0;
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
            // These keys must match the ones read by the deserializing constructor.
            info.AddValue("TourType", this._TourType);
            info.AddValue("Number", this._Number);
        }

        // Properties
        public int Number
        {
            get
            {
                return this._Number;
            }
            set
            {
                // Only a differing value is stored and announced.
                if (this._Number != value)
                {
                    this._Number = value;
                    this.OnPropertyChanged("Number");
                }
            }
        }

        public TourType TourType
        {
            get
            {
                return this._TourType;
            }
            set
            {
                if (this._TourType != value)
                {
                    this._TourType = value;
                    this.OnPropertyChanged("TourType");
                }
            }
        }

        public override string DisplayText
        {
            get
            {
                // Shows the bare number; for example, camera 3 displays as 3.
                return this.Number.ToString();
            }
        }

        // Fields
        private TourType _TourType;
        private int _Number = 1;
    }
}
