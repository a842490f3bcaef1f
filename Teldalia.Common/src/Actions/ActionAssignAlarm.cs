/*
 * Describes an alarm hand-off message: a command kind, a free-text message, a reference number,
 * three user endpoints (sender, recipient and the user tied to the alarm) and the identifiers of
 * the event being passed on. Callers fill it through change-notifying properties or through the
 * New* helpers, which replace a whole endpoint or event record in one step. It does its own
 * serialization: GetObjectData writes seven named entries, and the matching constructor reads them
 * back one by one, using a default for any entry it cannot read. ActionAssignUser and
 * AssignEventInformation are plain serializable holders stored inside it.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text;

namespace Teldalia.Common.Actions
{
    [Serializable]
    [Description("알람 이관")]
    public class ActionAssignAlarm : ActionBase, INotifyPropertyChanged, ISerializable
    {
        #region Enums
         /// <summary>
         /// Members take implicit values from 0 in order, so None is 0, the value a new
         /// ActionAssignUser starts with. Inserting a member before others renumbers those after
         /// it.
         /// </summary>
         public enum ActionAssignUserType
        {
            None,
            RemoteClient,
            GIS,
            SmartPolice,
            Server,
            LPRServer,
            Partner,
        }

        /// <summary>
        /// AssignAlarm is 0. That makes it both the field default on a new instance and the
        /// fallback when deserialization cannot read CommandType.
        /// </summary>
        public enum SendCommandType
        {
            AssignAlarm,
            RequestAlarm,
            ResolveAlarm,
            UnsolveAlarm,
            IgnoreAlarm,
            EmergencyNotification,
            RequestSearchVideo,
            RelayStop,
            SolveWithAssign,
            SolveWithoutAssign,
            Wait
        }
        #endregion

        #region Fields
        private string _message;
        private ActionAssignAlarm.SendCommandType _sendCommandType;
        /// <summary>
        /// On a parameterless-constructed instance these three endpoints and the event record stay
        /// null until assigned. After the deserialization constructor they are never null.
        /// </summary>
        private ActionAssignUser _fromUser;
        private ActionAssignUser _toUser;
        private ActionAssignUser _alarmUser;
        private AssignEventInformation _assignEventInformation;
        private string _eventKind;
        private int _referenceID;
        #endregion

        #region Functions

        /// <summary>
        /// The attribute targets the compiler-generated delegate field, which keeps subscriber
        /// handlers out of field-based serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

       
        #region ActionBase
        public ActionAssignAlarm()
        {

        }

        /// <summary>
        /// Each entry is read inside its own try with a catch-all, so a missing or mistyped entry
        /// resets only that field. For example, data without an AlarmUser entry still restores the
        /// other six, and AlarmUser becomes a new ActionAssignUser with UserType None. The keys
        /// must stay identical to those in GetObjectData.
        /// </summary>
        public ActionAssignAlarm(SerializationInfo info, StreamingContext context)
        {
            try
            {
                _sendCommandType = (ActionAssignAlarm.SendCommandType)info.GetValue("CommandType", typeof(ActionAssignAlarm.SendCommandType));
            }
            catch
            {
                _sendCommandType = ActionAssignAlarm.SendCommandType.AssignAlarm;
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
                _referenceID = info.GetInt32("ReferenceID");
            }
            catch
            {
                _referenceID = 0;
            }

            try
            {
                _fromUser = (ActionAssignUser)info.GetValue("FromUser", typeof(ActionAssignUser));
            }
            catch
            {
                _fromUser = new ActionAssignUser();
            }

            try
            {
                _toUser = (ActionAssignUser)info.GetValue("ToUser", typeof(ActionAssignUser));
            }
            catch
            {
                _toUser = new ActionAssignUser();
            }

            try
            {
                _alarmUser = (ActionAssignUser)info.GetValue("AlarmUser", typeof(ActionAssignUser));
            }
            catch
            {
                _alarmUser = new ActionAssignUser();
            }


            try
            {
                _assignEventInformation = (AssignEventInformation)info.GetValue("AssignEventInformation", typeof(AssignEventInformation));
            }
            catch
            {
                _assignEventInformation = new AssignEventInformation();
            }
        }

        public ActionAssignAlarm.SendCommandType CommandType
        {
            get
            {
                return _sendCommandType;
            }
            set
            {
                // Setters assign and notify only when the value differs, so assigning the same
                // value again raises no PropertyChanged.
                if (_sendCommandType != value)
                {
                    _sendCommandType = value;
                    OnPropertyChanged("CommandType");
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
                // Strings compare by content, so assigning an equal but distinct string raises
                // nothing.
                if (_message != value)
                {
                    _message = value;
                    OnPropertyChanged("Message");
                }
            }
        }

        public int ReferenceID
        {
            get
            {
                return _referenceID;
            }
            set
            {
                if (_referenceID != value)
                {
                    _referenceID = value;
                    OnPropertyChanged("ReferenceID");
                }
            }
        }

        public ActionAssignUser FromUser
        {
            get
            {
                return _fromUser;
            }
            set
            {
                // ActionAssignUser declares no equality operator, so this compares references. A
                // new object with identical contents still notifies, while changing members of the
                // current object never does.
                if (_fromUser != value)
                {
                    _fromUser = value;
                    OnPropertyChanged("FromUser");
                }
            }
        }
       
        public ActionAssignUser ToUser
        {
            get
            {
                return _toUser;
            }
            set
            {
                if (_toUser != value)
                {
                    _toUser = value;
                    OnPropertyChanged("ToUser");
                }
            }
        }

        public ActionAssignUser AlarmUser
        {
            get
            {
                return _alarmUser;
            }
            set
            {
                if (_alarmUser != value)
                {
                    _alarmUser = value;
                    OnPropertyChanged("AlarmUser");
                }
            }
        }

        public AssignEventInformation AssignEventInformation
        {
            get
            {
                return _assignEventInformation;
            }
            set
            {
                if (_assignEventInformation != value)
                {
                    _assignEventInformation = value;
                    OnPropertyChanged("AssignEventInformation");
                }
            }
        }

        /// <summary>
        /// 이벤트 종류를 나타냄.
        /// </summary>
        public string EventKind
        {
            // This accessor raises no change notification. GetObjectData does not write the value,
            // so it is null after deserialization.
            get { return this._eventKind; }
            set { this._eventKind = value; }
        }
     
        /// <summary>
        /// Display 출력 문자열을 읽어온다.
        /// </summary>
        public override string DisplayText
        {
            get { return string.Empty; }
        }
        #endregion

        #region INotifyPropertyChanged
        private void OnPropertyChanged(string propertyName)
        {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion


        /// <summary>
        /// Goes through the FromUser setter, so PropertyChanged for FromUser fires before the four
        /// members are filled in. A handler reading FromUser at that moment sees null strings,
        /// UserID 0 and UserType None. NewToUser and NewAlarmUser behave the same way.
        /// </summary>
        public void NewFromUser(string sessionID, string address, int userID, ActionAssignAlarm.ActionAssignUserType userType)
        {
            FromUser = new ActionAssignUser();
            FromUser.SessionID = sessionID;
            FromUser.Address = address;
            FromUser.UserID = userID;
            FromUser.UserType = userType;
        }

        public void NewToUser(string sessionID, string address, int userID, ActionAssignAlarm.ActionAssignUserType userType)
        {
            ToUser = new ActionAssignUser();
            ToUser.SessionID = sessionID;
            ToUser.Address = address;
            ToUser.UserID = userID;
            ToUser.UserType = userType;
        }

        public void NewAlarmUser(string sessionID, string address, int userID, ActionAssignAlarm.ActionAssignUserType userType)
        {
            AlarmUser = new ActionAssignUser();
            AlarmUser.SessionID = sessionID;
            AlarmUser.Address = address;
            AlarmUser.UserID = userID;
            AlarmUser.UserType = userType;
        }

        public void NewAssignEventInformation(int eventLogID, int actionLogID, int alarmCheckID, int deviceID, string eventIDDisplay)
        {
            this.AssignEventInformation = new AssignEventInformation();
            this.AssignEventInformation.EventLogID     = eventLogID;
            this.AssignEventInformation.ActionLogID    = actionLogID;
            this.AssignEventInformation.AlarmCheckID   = alarmCheckID;
            this.AssignEventInformation.DeviceID       = deviceID;
            this.AssignEventInformation.EventIDDisplay = eventIDDisplay;
        }

        /// <summary>
        /// eventInstance and its EventLog must be non-null, because both are dereferenced. A
        /// missing alarm action log or alarm check is stored as -1, which differs from the 0 a
        /// default record holds.
        /// </summary>
        public void NewAssignEventInformation(Teldalia.Common.EventSystem.EventInstance eventInstance)
        {
            this.AssignEventInformation = new AssignEventInformation();
            this.AssignEventInformation.EventLogID     = eventInstance.EventLog.EventLogID;
            this.AssignEventInformation.ActionLogID    = eventInstance.AlarmActionLog != null ? eventInstance.AlarmActionLog.ActionLogID : -1;
            this.AssignEventInformation.AlarmCheckID   = eventInstance.AlarmCheck != null ? eventInstance.AlarmCheck.AlarmCheckID : -1;
            this.AssignEventInformation.DeviceID       = eventInstance.DeviceID;
            this.AssignEventInformation.EventIDDisplay = eventInstance.EventIDDisplay;
        }
        #endregion
        /// <summary>
        /// SerializationInfo looks entries up by name, so the order here does not matter. A renamed
        /// key is no longer found by the constructor, which then falls back to its default. The
        /// nested user and event objects serialize through their own [Serializable] fields.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("CommandType", this._sendCommandType);
            info.AddValue("Message", this._message);
            info.AddValue("ReferenceID", this._referenceID);
            info.AddValue("FromUser", this._fromUser);
            info.AddValue("ToUser", this._toUser);
            info.AddValue("AlarmUser", this._alarmUser);
            info.AddValue("AssignEventInformation", this._assignEventInformation);
        }
    }

    [Serializable]
    public class ActionAssignUser
    {
        #region Fields
        /// <summary>
        /// This is a public field, not a property, and it starts at None, so an unfilled endpoint
        /// reports no type.
        /// </summary>
        public ActionAssignAlarm.ActionAssignUserType UserType = ActionAssignAlarm.ActionAssignUserType.None;
        #endregion

        #region Properties

        public ActionAssignUser(){}
        public string SessionID { get; set; }

        public int UserID { get; set; }

        public string Address { get; set; }
        #endregion
    }

    /// <summary>
    /// 이관 하려는 이벤트의 정보.
    /// </summary>
    [Serializable]
    public class AssignEventInformation
    {
        #region Properties
        /// <summary>
        /// All identifiers start at 0 and EventIDDisplay at null. The EventInstance overload of
        /// NewAssignEventInformation uses -1 for missing parts instead.
        /// </summary>
        public AssignEventInformation(){}

        public string EventIDDisplay { get; set; }
        public int EventLogID { get; set; }
        public int ActionLogID { get; set; }
        public int AlarmCheckID { get; set; }
        public int DeviceID { get; set; }
        
        #endregion
    }
}
