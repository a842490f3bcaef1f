/*
 * Holds sender and recipient numbers, message text and an emergency contact and contact group ID
 * as an action that can be serialized and can report edits to bound listeners. GetObjectData
 * writes the five fields under fixed names, and the streaming constructor reads them back by those
 * names. Each property setter sends a real change through OnPropertyChanged. After the
 * parameterless constructor the strings are null, while after a failed read they are empty, so
 * callers should treat null and empty alike.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text;

namespace Teldalia.Common.Actions
{
    /// <summary>
    /// Serialized field by field through named keys; a missing key on read becomes an empty string
    /// or zero.
    /// </summary>
    [Serializable]
    public class ActionSendSMS : ActionBase, INotifyPropertyChanged, ISerializable
    {
        #region Fields
        private string _fromNumber;
        private string _toNumber;
        private string _message;
        /// <summary>
        /// A message lacking this key also reads back as 0, so a stored 0 cannot be told apart from
        /// an absent ID; the same holds for the group ID below.
        /// </summary>
        private int _emergencyContactID;
        private int _emergencyContactGroupID;
        #endregion

        #region Functions

        /// <summary>
        /// Not serialized, so a received message has no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

       
        #region ActionBase
        /// <summary>
        /// Leaves both numbers and the message null and both IDs 0; nothing is checked here, so
        /// callers fill in the properties afterwards.
        /// </summary>
        public ActionSendSMS()
        {

        }

        /// <summary>
        /// Each field is recovered on its own, so an older or partial message still loads; contact
        /// IDs default to 0 when absent.
        /// </summary>
        public ActionSendSMS(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _fromNumber = info.GetString("FromNumber");
            }
            catch
            {
                // The bare catch swallows every exception, including a type mismatch, so a value
                // stored under this key with an incompatible type also falls back to empty.
                _fromNumber = string.Empty;
            }

            try
            {
                _toNumber = info.GetString("ToNumber");
            }
            catch
            {
                _toNumber = string.Empty;
            }

            try
            {
                _message = info.GetString("Message");
            }
            catch
            {
                _message = string.Empty;
            }

            try
            {
                _emergencyContactID = info.GetInt32("EmergencyContactID");
            }
            catch
            {
                _emergencyContactID = 0;
            }

            try
            {
                _emergencyContactGroupID = info.GetInt32("EmergencyContactGroupID");
            }
            catch
            {
                _emergencyContactGroupID = 0;
            }
        }

        public string FromNumber
        {
            get
            {
                return _fromNumber;
            }
            set
            {
                // String inequality compares contents rather than references, so assigning an
                // equal string raises nothing, while going from null to empty counts as a change.
                if (_fromNumber != value)
                {
                    _fromNumber = value;
                    // Listeners look the property up by this string, so it must match the property
                    // name exactly.
                    OnPropertyChanged("FromNumber");
                }
            }
        }

        public string ToNumber
        {
            get
            {
                return _toNumber;
            }
            set
            {
                if (_toNumber != value)
                {
                    _toNumber = value;
                    OnPropertyChanged("ToNumber");
                }
            }
        }

        public string Message
        {
            get
            {
                return _message;
            }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        public int EmergencyContactID
        {
            get
            {
                return _emergencyContactID;
            }
            set
            {
                if (_emergencyContactID != value)
                {
                    _emergencyContactID = value;
                    OnPropertyChanged("EmergencyContactID");
                }
            }
        }

        public int EmergencyContactGroupID
        {
            get
            {
                return _emergencyContactGroupID;
            }
            set
            {
                if (_emergencyContactGroupID != value)
                {
                    // The field is assigned before the event is raised so that handlers reading
                    // the property see the new value.
                    _emergencyContactGroupID = value;
                    OnPropertyChanged("EmergencyContactGroupID");
                }
            }
        }

        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// Raises the event only when it has subscribers.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #endregion
        /// <summary>
        /// These key names are the contract with the streaming constructor; renaming either side
        /// silently resets the field to its default on read.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Strings are written as they stand, so a null number is stored as null rather than as
            // an empty string.
            info.AddValue("FromNumber", this._fromNumber);
            info.AddValue("ToNumber", this._toNumber);
            info.AddValue("Message", this._message);
            info.AddValue("EmergencyContactID", this._emergencyContactID);
            info.AddValue("EmergencyContactGroupID", this._emergencyContactGroupID);
        }
    }
}
