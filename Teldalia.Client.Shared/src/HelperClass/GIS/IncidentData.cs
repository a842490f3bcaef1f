/*
 * Holds the state of one incident card for the GIS client: the event, action, mobile alarm
 * request, device and smart police officer it concerns, and whether it is standby or processing.
 * The constructor classifies the incident as an IncidentDataAlarmType, either from a mobile alarm
 * request or, when that is null, from the assign-alarm action. It also resolves the officer and
 * device from the connection's entity data. Properties expose these values, and the display
 * helpers return an empty string or -1 when a part is missing. Clone builds a copy that carries
 * over the editable fields.
 */
#region

using System.Collections.Generic;
using Teldalia.Common.Actions;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;
using Teldalia.Common.Protocols.SmartCenter.IMSP;
using Teldalia.Common.Data;
using System;

#endregion

namespace Teldalia.Client.Shared.HelperClass.GIS
{
    public class IncidentData
    {
        #region IncidentDataAlarmType enum

        public enum IncidentDataAlarmType
        {
            AssignAlarmManager,
            AssignLPRServer,
            RequestAlarm,
            CompleteAlarmFromMobile,
            CompleteAlarmFromClient,
            UploadStreamStart,
            RequestSearchVideo,
            WaterLevel
        }

        #endregion

        #region IncidentDataType enum

        /// <summary>
        /// Standby is the value a new card starts with, because the constructor never sets the card
        /// type.
        /// </summary>
        public enum IncidentDataType
        {
            Standby,
            Processing
        }

        #endregion

        #region

        private readonly BRANELORConnection _connection;
        private EventInstance _eventInstance;
        private SmartPolice _smartPolice;
        private Device _device;
        private ActionItem _actionItem;
        private ActionAssignAlarm _actionAssignAlarm;
        private IncidentDataType _incidentCardType;
        private IncidentDataAlarmType _alarmType;
        private readonly IMSPRequestSmartAlarm _imspRequestSmartAlarm;

        private readonly List<string> _messages = new List<string>();
        /// <summary>
        /// Set to the construction time, or replaced in the constructor by the request's
        /// RequestTime; it is readonly, so it cannot change afterwards.
        /// </summary>
        private readonly DateTime _requestAlarmTime = DateTime.Now;
        /// <summary>
        /// Restamped with the current time whenever a device is assigned, including through the
        /// Device setter.
        /// </summary>
        private DateTime _updateDeviceTime = DateTime.Now;

        /// <summary>
        /// Starts at -1, and the note starts empty; only their setters change them, and Clone
        /// carries both over.
        /// </summary>
        private int _preAlarmCatoryID = -1;
        private string _preAlarmNote = string.Empty;

        #region Constructors and Destructors

        /// <summary>
        /// With a mobile request, the type is RequestAlarm unless the command is UploadStreamStart
        /// or RequestSearchVideo. The officer is the last SmartPolice whose register key matches,
        /// because the loop does not stop at the first match. For the two stream types, the device
        /// is the officer's camera device when there is one, otherwise the request's DeviceID.
        /// Without a request, actionAssignAlarm must not be null. AssignAlarm picks the LPR,
        /// water-level or alarm-manager type by event type and takes the event's device. The two
        /// Solve commands pick mobile or client completion by the sender's user type. Any other
        /// command leaves the type at its default, AssignAlarmManager.
        /// </summary>
        public IncidentData(BRANELORConnection connection, EventInstance eventInstance, ActionItem actionItem, ActionAssignAlarm actionAssignAlarm, IMSPRequestSmartAlarm imspRequestSmartAlarm)
        {
            _connection = connection;
            _eventInstance = eventInstance;
            _actionItem = actionItem;
            _actionAssignAlarm = actionAssignAlarm;

            _imspRequestSmartAlarm = imspRequestSmartAlarm;
            if (imspRequestSmartAlarm != null)
            {
                _alarmType = IncidentDataAlarmType.RequestAlarm;
                if (imspRequestSmartAlarm.CommandType == IMSPRequestSmartAlarm.RequestCommandType.UploadStreamStart)
                {
                    _alarmType = IncidentDataAlarmType.UploadStreamStart;
                }
                else if (imspRequestSmartAlarm.CommandType == IMSPRequestSmartAlarm.RequestCommandType.RequestSearchVideo)
                {
                    _alarmType = IncidentDataAlarmType.RequestSearchVideo;
                }

                foreach (SmartPolice smartPolice in connection.Data.GetEntityList<SmartPolice>())
                {
                    if (smartPolice.MobileRegisterKey == imspRequestSmartAlarm.MobileRegisterKey)
                    {
                        _smartPolice = smartPolice;
                    }
                }
                if (_alarmType == IncidentDataAlarmType.UploadStreamStart || _alarmType == IncidentDataAlarmType.RequestSearchVideo)
                {
                    if (_smartPolice != null && _smartPolice.Camera != null)
                    {
                        _device = _smartPolice.Camera.Device;
                    }
                    else
                    {
                        _device = connection.Data.FindEntityByID<Device>(imspRequestSmartAlarm.DeviceID);
                    }
                }
                else
                {
                    _device = connection.Data.FindEntityByID<Device>(imspRequestSmartAlarm.DeviceID);
                }
                _updateDeviceTime = DateTime.Now;
                _requestAlarmTime = imspRequestSmartAlarm.RequestTime;
            }
            else
            {
                if (actionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.AssignAlarm)
                {
                    if (eventInstance.EventType == EventTypeEnum.LPRServerDetected)
                    {
                        _alarmType = IncidentDataAlarmType.AssignLPRServer;
                    }
                    else if (eventInstance.EventType == EventTypeEnum.WaterLevel) //Water Level
                    {
                        _alarmType = IncidentDataAlarmType.WaterLevel;
                    }
                    else
                    {
                        _alarmType = IncidentDataAlarmType.AssignAlarmManager;
                    }
                    _device = eventInstance.Device;
                    _updateDeviceTime = DateTime.Now;
                }
                else if (actionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.SolveWithAssign || actionAssignAlarm.CommandType == ActionAssignAlarm.SendCommandType.SolveWithoutAssign)
                {
                    if (actionAssignAlarm.FromUser.UserType == ActionAssignAlarm.ActionAssignUserType.SmartPolice)
                    {
                        _alarmType = IncidentDataAlarmType.CompleteAlarmFromMobile;
                    }
                    else if (actionAssignAlarm.FromUser.UserType == ActionAssignAlarm.ActionAssignUserType.RemoteClient)
                    {
                        _alarmType = IncidentDataAlarmType.CompleteAlarmFromClient;
                    }
                }
            }
        }

        #endregion
        #endregion

        #region

        public IncidentDataAlarmType AlarmType
        {
            get
            {
                return _alarmType;
            }
            set
            {
                _alarmType = value;
            }
        }

        public EventInstance EventInstance
        {
            get
            {
                return _eventInstance;
            }
            set
            {
                _eventInstance = value;
            }
        }

        public SmartPolice SmartPolice
        {
            get
            {
                return _smartPolice;
            }
            set
            {
                _smartPolice = value;
            }
        }


        /// <summary>
        /// Setting a device also stamps UpdateDeviceTime with the current time.
        /// </summary>
        public Device Device
        {
            get
            {
                return _device;
            }
            set
            {
                _device = value;
                _updateDeviceTime = DateTime.Now;
            }
        }

        /// <summary>
        /// Returns -1 when there is no device.
        /// </summary>
        public int DeviceID
        {
            get
            {
                if (Device == null)
                {
                    return -1;
                }
                return Device.DeviceID;
            }
        }

        public ActionItem ActionItem
        {
            get
            {
                return _actionItem;
            }
            set
            {
                _actionItem = value;
            }
        }

        public ActionAssignAlarm ActionAssignAlarm
        {
            get
            {
                return _actionAssignAlarm;
            }
            set
            {
                _actionAssignAlarm = value;
            }
        }


        public IncidentDataType IncidentCardType
        {
            get
            {
                return _incidentCardType;
            }
            set
            {
                _incidentCardType = value;
            }
        }

        /// <summary>
        /// Looks up the sending user by id in the connection data and prefers the linked smart
        /// police display name over the plain user name. Returns empty when the action, its sender
        /// or the user is missing.
        /// </summary>
        public string FromUserName
        {
            get
            {
                if (_actionAssignAlarm == null)
                {
                    return string.Empty;
                }

                if (_actionAssignAlarm.FromUser == null)
                {
                    return string.Empty;
                }
                var user = _connection.Data.FindEntityByID<User>(_actionAssignAlarm.FromUser.UserID);
                if (user != null)
                {
                    if (user.SmartPolice != null)
                    {
                        return user.SmartPolice.DisplayFullName;
                    }
                    return user.Name;
                }

                return string.Empty;
            }
        }

        public DateTime RequestAlarmTime
        {
            get
            {
                return _requestAlarmTime;
            }
        }

        public IMSPRequestSmartAlarm IMSPRequestSmartAlarm
        {
            get
            {
                return _imspRequestSmartAlarm;
            }
        }

        /// <summary>
        /// SmartPoliceName gives the officer's user name, and SmartPoliceFullName below gives the
        /// display name; both return empty without an officer.
        /// </summary>
        public string SmartPoliceName
        {
            get
            {
                if (SmartPolice == null)
                {
                    return string.Empty;
                }
                return SmartPolice.UserName;
            }
        }

        public string SmartPoliceFullName
        {
            get
            {
                if (SmartPolice == null)
                {
                    return string.Empty;
                }
                return SmartPolice.DisplayFullName;
            }
        }

        public DateTime UpdateDeviceTime
        {
            get
            {
                return _updateDeviceTime;
            }
        }

        public string EventIDDisplay
        {
            get
            {
                if (EventInstance == null)
                {
                    return string.Empty;
                }
                return EventInstance.EventIDDisplay;
            }
        }

        public int PreAlarmCatoryID
        {
            get
            {
                return _preAlarmCatoryID;
            }
            set
            {
                _preAlarmCatoryID = value;
            }
        }

        public string PreAlarmNote
        {
            get
            {
                return _preAlarmNote;
            }
            set
            {
                _preAlarmNote = value;
            }
        }
        #endregion

        #region

        /// <summary>
        /// Runs the constructor again with the same inputs, which repeats its lookups, then
        /// overwrites the type, device, officer, card type and pre-alarm fields with this
        /// instance's values. _updateDeviceTime is restored last, because the Device setter earlier
        /// in the initializer stamps the current time. RequestAlarmTime is readonly, so the copy
        /// takes the request's time or, without a request, the time of cloning.
        /// </summary>
        public IncidentData Clone()
        {
            return new IncidentData(_connection, _eventInstance, _actionItem, _actionAssignAlarm, _imspRequestSmartAlarm)
            {
                AlarmType = _alarmType,
                Device = _device,
                SmartPolice = _smartPolice,
                IncidentCardType = _incidentCardType,
                PreAlarmCatoryID = _preAlarmCatoryID,
                PreAlarmNote = _preAlarmNote,
                _updateDeviceTime = _updateDeviceTime
            };
        }

        #endregion
    }

}
