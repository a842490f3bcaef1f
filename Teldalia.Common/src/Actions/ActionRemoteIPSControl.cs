/*
 * Carries a remote start, stop or pause command for a device on a server, together with the
 * sender's address, user ID and a message. Values come either from the six-argument constructor,
 * which sets fields directly, or from properties that notify listeners when a value changes.
 * Serialization is custom: GetObjectData writes six named entries, and the deserialization
 * constructor reads each one independently. When an entry cannot be read, it falls back to None, 0
 * or an empty string.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text;

namespace Teldalia.Common.Actions
{
    [Serializable]
    [Description("불법 주정차 원격 제어")]
    public class ActionRemoteIPSControl : ActionBase, INotifyPropertyChanged, ISerializable
    {
        #region Enums
        /// <summary>
        /// None is 0, which serves as both the default on a new instance and the deserialization
        /// fallback.
        /// </summary>
        public enum ActionIPSStatus
        {
            None,
            Start,
            Stop,
            Pause
        }
        #endregion

        #region Fields
        private ActionRemoteIPSControl.ActionIPSStatus _commandType;
        private int _deviceID;
        private int _serverID;
        private string _fromAddress;
        private int _fromUserID;
        private string _message;
        #endregion

        #region Functions

        /// <summary>
        /// Applies to the generated delegate field, keeping subscribers out of field-based
        /// serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

       
        #region ActionBase
        public ActionRemoteIPSControl()
        {

        }

        /// <summary>
        /// Stores the arguments in the backing fields unchanged, null strings included, and raises
        /// no PropertyChanged.
        /// </summary>
        public ActionRemoteIPSControl(ActionRemoteIPSControl.ActionIPSStatus commandType, int deviceID, int serverID, string fromAddress, int fromUserID, string message)
        {
            _commandType = commandType;
            _deviceID = deviceID;
            _serverID = serverID;
            _fromAddress = fromAddress;
            _fromUserID = fromUserID;
            _message = message;
        }

        /// <summary>
        /// Each key is read in its own try block, so one missing or unreadable entry resets only
        /// that field. For example, data lacking FromUserID restores the rest with FromUserID 0.
        /// Keys must match those written in GetObjectData.
        /// </summary>
        public ActionRemoteIPSControl(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _commandType = (ActionRemoteIPSControl.ActionIPSStatus)info.GetValue("CommandType", typeof(ActionRemoteIPSControl.ActionIPSStatus));
            }
            catch
            {
                _commandType = ActionRemoteIPSControl.ActionIPSStatus.None;
            }

            try
            {
                _deviceID = info.GetInt32("DeviceID");
            }
            catch
            {
                _deviceID = 0;
            }

            try
            {
                _serverID = info.GetInt32("ServerID");
            }
            catch
            {
                _serverID = 0;
            }
            

            try
            {
                _fromAddress = info.GetString("FromAddress");
            }
            catch
            {
                _fromAddress = string.Empty;
            }

            try
            {
                _fromUserID = info.GetInt32("FromUserID");
            }
            catch
            {
                _fromUserID = 0;
            }
            
            try
            {
                _message = info.GetString("Message");
            }
            catch
            {
                _message = string.Empty;
            }

        }

        public ActionRemoteIPSControl.ActionIPSStatus CommandType
        {
            get
            {
                return _commandType;
            }
            set
            {
                // Notifies only on a real change. The string setters below compare by content, not
                // reference.
                if (_commandType != value)
                {
                    _commandType = value;
                    OnPropertyChanged("CommandType");
                }
            }
        }

        public int DeviceID
        {
            get
            {
                return _deviceID;
            }
            set
            {
                if (_deviceID != value)
                {
                    _deviceID = value;
                    OnPropertyChanged("DeviceID");
                }
            }
        }

        public int ServerID
        {
            get
            {
                return _serverID;
            }
            set
            {
                if (_serverID != value)
                {
                    _serverID = value;
                    OnPropertyChanged("ServerID");
                }
            }
        }

        public string FromAddress
        {
            get
            {
                return _fromAddress;
            }
            set
            {
                if (_fromAddress != value)
                {
                    _fromAddress = value;
                    OnPropertyChanged("FromAddress");
                }
            }
        }
       
        public int FromUserID
        {
            get
            {
                return _fromUserID;
            }
            set
            {
                if (_fromUserID != value)
                {
                    _fromUserID = value;
                    OnPropertyChanged("FromUserID");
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

        #endregion

        #region INotifyPropertyChanged
        /// <summary>
        /// Raises the event only when at least one handler is subscribed.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #endregion
        /// <summary>
        /// Entries are looked up by name, so writing Message before FromAddress is harmless. A
        /// renamed key would make the constructor quietly use its default.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("CommandType", this._commandType);
            info.AddValue("DeviceID", this._deviceID);
            info.AddValue("ServerID", this._serverID);
            info.AddValue("Message", this._message);
            info.AddValue("FromAddress", this._fromAddress);
            info.AddValue("FromUserID", this._fromUserID);
        }
    }
}
