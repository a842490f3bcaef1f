/*
 * Wraps one EventLog entity as a read-only view for binding and tree display, flattening its
 * device, server, site and user links into properties that give an empty string, zero or null when
 * a link is missing. Each getter reads through eventLog on every call, so nothing is cached except
 * the tree Guid. The data store is not serialized, so a deserialized copy holds no store until
 * SetDataStore is called again.
 */
using System;
using Teldalia.Common.Data;
using Teldalia.Common;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using System.ComponentModel;
using Teldalia.Common.Client;

namespace Teldalia.Common.EventSystem
{
    [Serializable]
    public class SystemEvent:ITeldaliaTreeNode,INotifyPropertyChanged
    {
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        EventLog eventLog;
        /// <summary>
        /// Marked NonSerialized, so this is null after deserialization until SetDataStore runs
        /// again.
        /// </summary>
        [NonSerialized]
        IDataStore data;

        public SystemEvent(EventLog _eventLog)
        {
            eventLog = _eventLog;
        }

        /// <summary>
        /// Keeps the store here and also assigns it to the wrapped event log, when there is one, so
        /// both use the same store.
        /// </summary>
        public void SetDataStore(IDataStore dataStore)
        {
            data = dataStore;
            if (eventLog != null)
                eventLog.DataStore = data;
        }

        public Teldalia.Common.Entities.EventLog EventLog
        {
            get { return eventLog; }
        }


        public string LogDescription
        {
            get { return eventLog.LogDescription; }
        }


        public string EventIDDisplay
        {
            get
            {
                // Joins a date prefix built from DayInt with the day count padded to six digits; a
                // count of 45 becomes 000045, and counts above 999999 simply widen the text.
                return EventInstance.GetDateStringPrefixFromDayInt(DayInt) + "-" + EventDayCount.ToString().PadLeft(6, '0');  
            }
        }

        public long EventID
        {
            get
            {
                // Packs the day and the per-day count into one number in long arithmetic: DayInt
                // 123 and count 45 give 123000045. Counts must stay below 1000000 for the two
                // parts not to overlap.
                return DayInt * 1000000L + EventDayCount;
            }
        }

        public int DayInt
        {
            get { return eventLog.DayInt; }
        }

        public int EventDayCount
        {
            get { return eventLog.EventDayCount; }
        }

        /// <summary>
        /// we should not use this method and sholud use event type object in the eventlog instead
        /// </summary>
        public Teldalia.Common.Entities.EventTypeEnum EventType
        {
            // A plain cast of the numeric type ID; an ID with no matching enum member still yields
            // that numeric value.
            get { return (Teldalia.Common.Entities.EventTypeEnum)eventLog.EventTypeID; }
        }

        public string EventTypeDisplay
        {
            get { return eventLog.EventType.EventTypeName; }
        }

        public DateTime EventDateTime
        {
            get { return eventLog.LogDateTime; }
        }

        public TimeSpan EventTimeOfDay
        {
            get { return EventDateTime.TimeOfDay; }
        }

        public DateTime EventLocalDateTime
        {
            // ToLocalTime treats a value whose Kind is Unspecified as UTC when converting.
            get { return eventLog.LogDateTime.ToLocalTime(); }
        }

        public string EventLocalToShortTimeString
        {
            get { return EventLocalDateTime.ToShortTimeString(); }
        }

        public Teldalia.Common.Entities.Device Device
        {
            get 
            {
                if (eventLog.Device != null)
                    return eventLog.Device;
                else
                    return null;
            }
        }

       
        public string DeviceName
        {
            get
            {
                if (Device != null)
                {
                    return Device.DeviceName;
                }
                return "";
            }
        }

        public Server Server
        {
            get
            {
                // Prefers the server on the log itself, then the server behind the device's
                // storage server; null when neither exists.
                if (eventLog.Server != null)
                    return eventLog.Server;
                if (Device != null && Device.StorageServer != null)
                    return Device.StorageServer.Server;
                return null;
            }
        }
        public string ServerName
        {
            get {
                if (Server != null)
                    return Server.ServerName;
                return "";
            }
        }
        public string ServerIP
        {
            get
            {
                if (Server != null)
                    return Server.IP;
                return "";
            }
        }

        public Teldalia.Common.Entities.Site Site
        {
            get 
            {
                // The device wins: its own site, else its parent device's site. The server's site
                // is used only when the log has no device, so a device with no site anywhere
                // yields null even if the log also has a server.
                if (eventLog.Device != null)
                {
                    if (eventLog.Device.Site != null)
                        return eventLog.Device.Site;
                    else if (eventLog.Device.ParentDevice != null && eventLog.Device.ParentDevice.Site != null)
                        return eventLog.Device.ParentDevice.Site;
                }
                else if (eventLog.Server != null)
                {
                    return eventLog.Server.Site;
                }
               
                return null;
            }
        }

        public string SiteName
        {
            get
            {
                if (Site != null)
                    return Site.Name;
                return "";
            }
        }



        public Teldalia.Common.Entities.User User
        {
            get
            {
                if (eventLog.User != null)
                    return eventLog.User;
                else
                    return null;
            }
        }

        public string UserName
        {
            get
            {
                if (User != null)
                    return User.UserName;
                return "";

            }
        }
        public int UserID
        {
            get
            {
                if (User != null)
                    return User.ID;
                // Zero stands for no user.
                return 0;

            }
        }


        #region ITeldaliaTreeNode Members

        public Teldalia.Common.Client.TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.EventInstance;
        }

        public Teldalia.Common.Client.TeldaliaNodeType GetImageType()
        {
            return TeldaliaNodeType.EventInstance;
        }

        Guid _Guid;
        public Guid Guid
        {
            get {
                // Created lazily on first read and then kept; because the field is serialized, a
                // copy made after that read keeps the same Guid.
                if (_Guid == Guid.Empty)
                    _Guid = Guid.NewGuid();
                return _Guid; 
            }
        }

        public int ID
        {
            // The same day-and-count packing as EventID, computed and returned as int rather than
            // long.
            get { return eventLog.DayInt * 1000000 + eventLog.EventDayCount; }
        }

        public string DisplayText
        {
            get { return eventLog.LogDescription; }
        }
        #region ITeldaliaTreeNode Members

        /// <summary>
        /// Events are leaves: no children or parent are reported, and setting either throws
        /// NotSupportedException.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get { return null; }
            set { throw new System.NotSupportedException(); }
        }

        public ITeldaliaTreeNode ParentNode
        {
            get { return null; }
            set { throw new System.NotSupportedException(); }
        }

        #endregion

        #endregion
    }
}
