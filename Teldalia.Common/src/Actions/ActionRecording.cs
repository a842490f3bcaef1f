/*
 * Holds an action's recording settings: times before and after a recording, a default manual
 * recording length, and an audio flag. Each property raises PropertyChanged only when its value
 * actually changes. All four values round-trip through GetObjectData and the deserializing
 * constructor under matching keys.
 */
namespace Teldalia.Common.Actions
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    [Serializable]
    public class ActionRecording : ActionBase, INotifyPropertyChanged, ISerializable
    {
        // Events
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        // Methods
        public ActionRecording()
        {
        }

        public ActionRecording(SerializationInfo info, StreamingContext context)
        {
            // Each key is read in its own try, so a stream that lacks one setting keeps the
            // others. Every fallback equals that field's initializer (10, 10, 2 and false), so a
            // missing key behaves like a freshly created action.
            try
            {
                this._BeforeRecordTime = info.GetInt32("BeforeRecordTime");
            }
            catch
            {
                this._BeforeRecordTime = 10;
            }
            try
            {
                this._AfterRecordTime = info.GetInt32("AfterRecordTime");
            }
            catch
            {
                this._AfterRecordTime = 10;
            }
            try
            {
                this._DefaultManualRecordingLength = info.GetInt32("DefaultManualRecordingLength");
            }
            catch
            {
                this._DefaultManualRecordingLength = 2;
            }
            try
            {
                this._RecordingWithAudio = info.GetBoolean("RecordingWithAudio");
            }
            catch
            {
                this._RecordingWithAudio = false;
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
            // These key strings must stay identical to the ones read in the deserializing
            // constructor; otherwise a reload falls back to the defaults without any error.
            info.AddValue("BeforeRecordTime", this._BeforeRecordTime);
            info.AddValue("AfterRecordTime", this._AfterRecordTime);
            info.AddValue("DefaultManualRecordingLength", this._DefaultManualRecordingLength);
            info.AddValue("RecordingWithAudio", this._RecordingWithAudio);
        }

        // Properties
        public int BeforeRecordTime
        {
            get
            {
                return this._BeforeRecordTime;
            }
            set
            {
                // Comparing first means that assigning the current value again raises no
                // PropertyChanged.
                if (this._BeforeRecordTime != value)
                {
                    this._BeforeRecordTime = value;
                    this.OnPropertyChanged("BeforeRecordTime");
                }
            }
        }

        public int AfterRecordTime
        {
            get
            {
                return this._AfterRecordTime;
            }
            set
            {
                if (this._AfterRecordTime != value)
                {
                    this._AfterRecordTime = value;
                    this.OnPropertyChanged("AfterRecordTime");
                }
            }
        }

        public int DefaultManualRecordingLength
        {
            get
            {
                return this._DefaultManualRecordingLength;
            }
            set
            {
                if (this._DefaultManualRecordingLength != value)
                {
                    this._DefaultManualRecordingLength = value;
                    this.OnPropertyChanged("DefaultManualRecordingLength");
                }
            }
        }

        public bool RecordingWithAudio
        {
            get
            {
                return this._RecordingWithAudio;
            }
            set
            {
                if (this._RecordingWithAudio != value)
                {
                    this._RecordingWithAudio = value;
                    this.OnPropertyChanged("RecordingWithAudio");
                }
            }
        }

        // Fields
        private int _BeforeRecordTime = 10;
        private int _AfterRecordTime = 10;
        private int _DefaultManualRecordingLength = 2;
        private bool _RecordingWithAudio;
    }
}
