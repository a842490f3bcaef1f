/*
 * Carries an alarm as an XML element, addressed by mobile register key, with device, alarm type,
 * media and image URLs, a position and display flags. The constructors fill it from whatever the
 * caller has: explicit values with a position, a device and event type, an event instance, or a
 * device alone. The last three look up the position from the first Marker in the data store whose
 * DeviceID matches; with no match, Latitude and Longitude stay 0. No constructor sets AlarmTime,
 * AlarmCategory or SearchSessionID; only their properties do.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    /// <summary>
    /// MobileServer가 SmartPolice로 알람 영상을 보냄
    /// </summary>
    [Serializable()]
    [Description("MobileServer가 SmartPolice로 알람 영상을 보냄, MoblieServer->SmartPolice")]
    [XmlRoot("ResponseSmartAlarm")]
    public class IMSPResponseSmartAlarm
    {
        private string _mobileRegisterKey;
        private int _deviceID;
        private string _deviceName;
        /// <summary>
        /// Holds the event type enum as its int value, so the XML carries a number and not a member
        /// name.
        /// </summary>
        private int _alarmType;
        private string _alarmTime;
        private string _mediaURL;
        private string _imageURL;
        private double _latitude;
        private double _longitude;
        private string _description;
        private bool _allowDisplay;
        private int _eventLogID;
        private string _alarmCategory;
        private int _SearchSessionID;

        /// <summary>
        /// XmlSerializer needs this to build the object before it sets properties from the element.
        /// </summary>
        public IMSPResponseSmartAlarm()
        {
        }

        /// <summary>
        /// Takes the position as given and does no marker lookup. AllowDisplay stays false.
        /// </summary>
        public IMSPResponseSmartAlarm(string appKey, Device device, EventType eventType, string mediaURL, string imageURL, string description, double latitude, double longitude, int eventLogID)
        {
            _mobileRegisterKey = appKey;
            _deviceID = device.DeviceID;
            _deviceName = device.DeviceName;
            _alarmType = (int)eventType.EventTypeEnum;
            _mediaURL = mediaURL;
            _imageURL = imageURL;
            _description = description;
            _latitude = latitude;
            _longitude = longitude;
            _eventLogID = eventLogID;
        }

        public IMSPResponseSmartAlarm(IDataStore dataStore, string appKey, Device device, EventType eventType, string mediaURL, string imageURL, string description, int eventLogID)
        {
            _mobileRegisterKey = appKey;
            _deviceID = device.DeviceID;
            _deviceName = device.DeviceName;
            _alarmType = (int)eventType.EventTypeEnum;
            _mediaURL = mediaURL;
            _imageURL = imageURL;
            _description = description;
            _eventLogID = eventLogID;
            // Scans markers in store order and stops at the first match, so when two markers share
            // a device the earlier one sets the position.
            foreach (Marker marker in dataStore.GetEntityList<Marker>())
            {
                if (marker.DeviceID == device.DeviceID)
                {
                    _latitude = marker.Latitude;
                    _longitude = marker.Longitude;
                    break;
                }
            }
        }

        public IMSPResponseSmartAlarm(IDataStore dataStore, SmartPolice smartPolice, EventInstance eventInstance, string description, bool allowDisplay)
        {
            // The data store is attached to the event instance before the device and event values
            // are read from it.
            eventInstance.SetDataStore(dataStore);
            _mobileRegisterKey = smartPolice.MobileRegisterKey;
            _deviceID = eventInstance.DeviceID;
            _deviceName = eventInstance.DeviceName;
            // This constructor does not fill MediaURL, ImageURL or EventLogID, so they stay null
            // or 0.
            _alarmType = (int)eventInstance.EventType;
            _description = description;
            _allowDisplay = allowDisplay;
            foreach (Marker marker in dataStore.GetEntityList<Marker>())
            {
                if (marker.DeviceID == eventInstance.DeviceID)
                {
                    _latitude = marker.Latitude;
                    _longitude = marker.Longitude;
                    break;
                }
            }
        }

        /// <summary>
        /// There is no event here, so AlarmType stays 0, and EventLogID, MediaURL and ImageURL stay
        /// unset.
        /// </summary>
        public IMSPResponseSmartAlarm(IDataStore dataStore, SmartPolice smartPolice, Device device, string description, bool allowDisplay)
        {
            _mobileRegisterKey = smartPolice.MobileRegisterKey;
            _deviceID = device.DeviceID;
            _deviceName = device.DeviceName;
            _description = description;
            _allowDisplay = allowDisplay;
            foreach (Marker marker in dataStore.GetEntityList<Marker>())
            {
                if (marker.DeviceID == device.DeviceID)
                {
                    _latitude = marker.Latitude;
                    _longitude = marker.Longitude;
                    break;
                }
            }
        }

        public string MobileRegisterKey
        {
            get { return _mobileRegisterKey; }
            set { _mobileRegisterKey = value; }
        }

        public int DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public string DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }

        public int AlarmType
        {
            get { return _alarmType; }
            set { _alarmType = value; }
        }

        /// <summary>
        /// A string rather than a DateTime. No constructor sets it, and nothing here parses or
        /// checks its text.
        /// </summary>
        public string AlarmTime
        {
            get { return _alarmTime; }
            set { _alarmTime = value; }
        }

        public string MediaURL
        {
            get { return _mediaURL; }
            set { _mediaURL = value; }
        }

        public string ImageURL
        {
            get { return _imageURL; }
            set { _imageURL = value; }
        }

        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public bool AllowDisplay
        {
            get { return _allowDisplay; }
            set { _allowDisplay = value; }
        }

        public int EventLogID
        {
            get { return _eventLogID; }
            set { _eventLogID = value; }
        }

        public string AlarmCategory
        {
            get { return _alarmCategory; }
            set { _alarmCategory = value; }
        }

        /// <summary>
        /// Same name as the session ID carried by IMSPSearchCommand. It is filled only through this
        /// setter.
        /// </summary>
        public int SearchSessionID
        {
            get { return _SearchSessionID; }
            set { _SearchSessionID = value; }
        }
    }
}
