/*
 * Wraps one event log, optionally with the alarm action log raised from it and the operator's
 * alarm check, and exposes flat read and write properties for grids, tree views and data binding.
 * Most getters choose between these three records: alarm data comes from the action log when it
 * carries an Alarm, review fields come from the check, and the event log is the fallback. Related
 * entities such as the device and the default status are loaded lazily through the store handed
 * over by SetDataStore, which has to be called, also after deserialization, before those lookups
 * return anything. Event numbers join a day number, shown as three letters, with a per-day count,
 * and unsaved events draw that count from a counter shared by all instances. Setters that write to
 * the check raise PropertyChanged for the value and for any display string built from it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.ComponentModel;

using Teldalia.Common.Actions;
using Teldalia.Common.Entities;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Data;

#pragma warning disable 1591

namespace Teldalia.Common.EventSystem
{
    /// <summary>
    /// Wrapper class for an EventLog, AlarmActionLog, and corresponding entities.
    /// </summary>
    [Serializable]
    public class EventInstance:ITeldaliaTreeNode, INotifyPropertyChanged
    {
        /// <summary>
        /// Powers of 26 used to write a day number as three letters A to Z, most significant first;
        /// base_3 is the size of the whole three-letter range, so day numbers wrap modulo 17576
        /// when they are displayed.
        /// </summary>
        private const int base_1 = 26;
        private const int base_2 = 676;  //26^2
        private const int base_3 = 17576;   //26^3
        
        #region ITeldaliaTreeNode members

       
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Kept out of serialization so subscribers are not written along with the instance; a
        /// deserialized event has no subscribers until new ones are added.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChangedHandler;

        public event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // do not lose each other's delegates while they are combined into the single field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.propertyChangedHandler = (PropertyChangedEventHandler) Delegate.Combine(this.propertyChangedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.propertyChangedHandler = (PropertyChangedEventHandler) Delegate.Remove(this.propertyChangedHandler, value);
            }
        }

        /// <summary>
        /// Called by the setters that write to the AlarmCheck so bound views re-read both the raw
        /// value and any display text derived from it; nothing happens when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (propertyChangedHandler != null)
            {
                propertyChangedHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
         #region Private properties
        /// <summary>
        /// The wrapped event log; most getters dereference it without a null check, so every
        /// constructor caller must pass a non-null instance.
        /// </summary>
        Teldalia.Common.Entities.EventLog eventLog;
        
        /// <summary>
        /// Static lock and counters shared by every EventInstance in the process; EventDayCount
        /// uses them to number unsaved events within one day, and they are not persisted anywhere.
        /// </summary>
        [NonSerialized]
        private static object lockLastDay = new object();

        [NonSerialized]
        private static int lastDayInt = 0;
        [NonSerialized]
        private static int lastDayCount = 0;

        /// <summary>
        /// Guid.Empty when one of the constructors without a Guid argument is used.
        /// </summary>
        Guid eventGuid;

        #endregion
        #region Added for Auto_Assign
        
        /// <summary>
        /// Not serialized; deserialization through a binary formatter skips field initializers, so
        /// after a round trip this reads as null rather than an empty string.
        /// </summary>
        [NonSerialized]
        private string _message = string.Empty;
        
        [NonSerialized]
        private bool transferField = false;
         [NonSerialized]
        private ActionAssignUser _alarmUser = null;
         #endregion
        
        /// <summary>
        /// Plain event with no alarm parts; IsAlarmEvent stays false until SetActionLog supplies an
        /// action log whose Alarm is set.
        /// </summary>
        public EventInstance(EventLog _eventLog)
            : this(Guid.Empty, _eventLog, null, null)
        {
        }
     
        /// <summary>
        /// Keeps the given Guid in EventGuid; the instance still has no alarm parts.
        /// </summary>
        public EventInstance(Guid _eventGuid, EventLog _eventLog)
            : this(_eventGuid, _eventLog, null, null)
        {
        }

        /// <summary>
        /// Alarm form: attaches the action log and the check, leaving EventGuid empty.
        /// </summary>
        public EventInstance(EventLog _eventLog, ActionLog _alarmActionLog, AlarmCheck _alarmCheck)
            : this(Guid.Empty, _eventLog, _alarmActionLog, _alarmCheck)
        {
        }

        /// <summary>
        /// Initializes a new EventInstance.
        /// </summary>
        /// <param name="_eventGuid"></param>
        /// <param name="_eventLog"></param>
        /// <param name="_alarmActionLog"></param>
        /// <param name="_alarmCheck"></param>
        public EventInstance(Guid _eventGuid, EventLog _eventLog, ActionLog _alarmActionLog, AlarmCheck _alarmCheck)
        {
            // Every overload ends here; nothing is validated or copied and no data store is set,
            // so SetDataStore has to follow before lazy lookups such as Device can return
            // anything.
            eventGuid = _eventGuid;
            eventLog = _eventLog;
            alarmActionLog = _alarmActionLog;
            alarmCheck = _alarmCheck;
        }
        //定义的Private数据成员
        private int objClassID;
        /// <summary>
        /// The object recognition values are plain storage with no change notification; they are
        /// serialized with the instance but DataSetForSearchResult does not fill them.
        /// </summary>
        private string objClassName;
        private int objHeight;
        private int objSpeed;
        private string zoneName;

        /// <summary>
        /// Ten independent integer slots, each exposed one-to-one by the matching ObjColor
        /// property.
        /// </summary>
        private int objColor1;
        private int objColor2;
        private int objColor3;
        private int objColor4;
        private int objColor5;
        private int objColor6;
        private int objColor7;
        private int objColor8;
        private int objColor9;
        private int objColor10;

        private string recognitionObjectName;

        private int savedFileID;

        /// <summary>
        /// Not serialized, so a deserialized instance has no data store and Device and
        /// AlarmStatusEntity return null until SetDataStore is called again.
        /// </summary>
        [NonSerialized] private IDataStore data;
       
        
        /// <summary>
        /// Set the data store.
        /// </summary>
        /// <param name="dataStore"></param>
        public void SetDataStore(IDataStore dataStore)
        {
            // Keeps the store and pushes it to each part that exists at this moment; parts
            // attached later through SetActionLog or SetAlarmCheck do not receive it unless this
            // is called again.
            data = dataStore;
            if (eventLog != null)
            {
                eventLog.DataStore = data;
            }
            if (alarmActionLog != null)
            {
                alarmActionLog.DataStore = data;
            }
            if (alarmCheck != null)
            {
                alarmCheck.DataStore = data;
            }
        }

        /// <summary>
        /// Returns whatever SetDataStore last stored; null for fresh and for deserialized
        /// instances.
        /// </summary>
        public  IDataStore DataStore
        {
            get
            {
                return data;
            }
        }

         
        /// <summary>
        /// Return a string combining the day of year and the event count.
        /// </summary>
        public string EventIDDisplay
        {
            get
            {
                // Saved events (ID above zero) and alarms print as day letters, a dash and a count
                // padded to six digits; unsaved plain events get a leading '#'. Example: DayInt
                // 731 and count 42 give BCD-000042, or #BCD-000042 when unsaved. Reading
                // EventDayCount here can assign a count to an unsaved event.
                if ( IsAlarmEvent || eventLog.ID > 0 )
                {
                    return GetDateStringPrefixFromDayInt(this.DayInt) + "-" + this.EventDayCount.ToString().PadLeft(6, '0');
                }

                return "#" + GetDateStringPrefixFromDayInt(this.DayInt) + "-" + this.EventDayCount.ToString().PadLeft(6, '0');
            }
        }

        /// <summary>
        /// Creates a numeric value combining the day of year and the event count.
        /// </summary>
        public long EventID
        {
            get
            {
                // Example: DayInt 731 with count 42 gives 731 * 1000000 + 42 = 731000042, while an
                // unsaved plain event of the same day and count uses the ten times larger
                // multiplier and gives 7310000042.
                if ( IsAlarmEvent || eventLog.ID > 0)
                {
                    // Alarms and standard events combine the DayInt with the EventCount
                    return this.DayInt * 1000000L + this.EventDayCount;
                }
                else
                {
                    // 10 times larger to create room for scheduled events
                    // Negative numbers combine the DayInt with the EventCount
                    return this.DayInt * 10000000L + this.EventDayCount;
                }
            }
        }

        /// <summary>
        /// Static method for getting an EventID from the EventIDDisplay String
        /// </summary>
        /// <param name="eventIDDisplay"></param>
        /// <returns></returns>
        public static long GetEventIDFromDisplay(string eventIDDisplay)
        {
            // Expects three letters, one separator character and then digits, the layout
            // EventIDDisplay produces for saved events and alarms. Letters are read
            // case-insensitively after trimming and treated as base-26 digits. Example: BCD-000042
            // gives 1*676 + 2*26 + 3 = 731, the count 000042 loses its leading zeros and parses as
            // 42, and the result is 731000042.
            int A, B, C;
            char[] chars = eventIDDisplay.Trim().ToUpperInvariant().ToCharArray();

            A = chars[0] - 'A';
            B = chars[1] - 'A';
            C = chars[2] - 'A';

            int dayInt = A * base_2 + B * base_1 + C;
            long dayCount = int.Parse(eventIDDisplay.Substring(4).TrimStart('0'));

            // Rebuilds the number with the 1,000,000 multiplier that EventID uses for saved events
            // and alarms.
            return dayInt * 1000000L + dayCount;
        }

        public Guid EventGuid
        {
            get
            {
                return eventGuid;
            }
        }

        public int DayInt
        {
            get
            {
                // An alarm takes its day from the action log and a plain event from the event log;
                // the same choice decides which record EventDayCount reads.
                if (IsAlarmEvent == false)
                {
                    return eventLog.DayInt;
                }
                else
                {
                    return alarmActionLog.DayInt;
                }
            }
        }

        public static string GetDateStringPrefixFromDayInt(int dayInt)
        {
            // Reduces the value to 0..17575 first so that only the low three base-26 digits are
            // shown; for example 17576 + 731 displays the same letters as 731.
            dayInt -= (int)Math.Floor((decimal)dayInt / (decimal)base_3) * base_3;

            int A, B, C;

            // Splits into base-26 digits: for 731, A = floor(731 / 676) = 1, B = floor(55 / 26) =
            // 2 and C = 55 - 52 = 3, which map to the letters B, C and D.
            A = (int)Math.Floor((decimal)dayInt / (decimal)base_2);
            B = (int)Math.Floor(((decimal)dayInt - (decimal)(A * base_2)) / (decimal)base_1);
            C = dayInt - (A * base_2) - (B * base_1);

            char c1 = (char)(A + (int)'A');
            char c2 = (char)(B + (int)'A');
            char c3 = (char)(C + (int)'A');


            return c1.ToString() + c2.ToString() + c3.ToString();
        }



        public int EventDayCount
        {
            get
            {
                // Alarms read the count stored on the action log and never touch the shared
                // counter.
                if ( IsAlarmEvent )
                {
                    return alarmActionLog.EventDayCount;
                }
                else if ( eventLog.ID <= 0 && eventLog.EventDayCount <= 0 )
                {
                    // An unsaved event without a count takes the next number from the process-wide
                    // counter. The counter tracks one day at a time, so an event from another day
                    // resets it to 1. Once the count is stored on the event log it is positive and
                    // this branch is skipped on later reads.
                    lock (lockLastDay)
                    {
                        if ( lastDayInt != this.DayInt )
                        {
                            lastDayInt = this.DayInt;
                            lastDayCount = 1;

                            eventLog.EventDayCount = lastDayCount;
                        }
                        else
                        {
                            // Example: with the counter at day 731 and count 2, the next unsaved
                            // event of day 731 is given 3 and the counter moves to 3.
                            eventLog.EventDayCount = ++lastDayCount;
                        }
                    }
                }

                // Saved events, and unsaved ones numbered on an earlier read, return their stored
                // count unchanged.
                return eventLog.EventDayCount;
            }
        }

        public EventLog EventLog
        {
            get
            {
                return eventLog;
            }
        }
           /// <summary>
           /// Together with a non-null Alarm on it, this marks the instance as an alarm; it is
           /// replaced through SetActionLog.
           /// </summary>
           private ActionLog alarmActionLog;

        public ActionLog AlarmActionLog
        {
            get
            {
                return alarmActionLog;
            }
        }
         /// <summary>
         /// Holds the operator's review data (status, priority, category, action taken, notes,
         /// user); the setters below throw when it is null.
         /// </summary>
         private AlarmCheck alarmCheck;

        public AlarmCheck AlarmCheck
        {
            get
            {
                return alarmCheck;
            }
        }

        /// <summary>
        /// Test whether this EventInstance refers to an Alarm
        /// </summary>
        public bool IsAlarmEvent
        {
            get
            {
                // Both parts are needed: an action log whose Alarm is not set counts as a plain
                // event, so DayInt and EventDayCount then come from the event log.
                return alarmActionLog != null && Alarm != null;
            }
        }

        /// <summary>
        /// Test whether this EventInstance refers to a Scheduled Guard Tour
        /// </summary>
        public bool IsScheduledGuardTour
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Gets the EventType of the EventLog.
        /// </summary>
        public EventTypeEnum EventType
        {
            get
            {
                // Casts the stored type ID straight to the enum; a value with no named member
                // passes through unchanged.
                return (EventTypeEnum)eventLog.EventTypeID;
            }
        }

        /// <summary>
        /// Goes through the enum and back, so it returns the stored EventTypeID unchanged.
        /// </summary>
        public int EventTypeID
        {
            get
            {
                return (int)EventType;
            }
        }

        public string EventTypeDisplay
        {
            get
            {
                // Needs the EventType entity on the event log to be loaded; no fallback text is
                // used.
                return eventLog.EventType.EventTypeName;
            }
        }

        public DateTime EventDateTime
        {
            get
            {
                return eventLog.LogDateTime;
            }
        }

        public TimeSpan EventTimeOfDay
        {
            get
            {
                // Time of day of the stored LogDateTime, not of its local conversion.
                return this.EventDateTime.TimeOfDay;
            }
        }

        public DateTime EventLocalDateTime
        {
            get
            {
                // ToLocalTime treats an Unspecified kind as UTC and leaves a Local kind unchanged,
                // so the result depends on the DateTimeKind stored on the log.
                return eventLog.LogDateTime.ToLocalTime();
            }
        }

        /// <summary>
        /// Gets the AlarmPriority of the AlarmCheck or the Alarm.
        /// </summary>
        public string PriorityDisplay
        {
            get
            {
                // Order matters: an Alarm without a check shows the Alarm's configured priority,
                // while any check, even on a plain event, shows the priority chosen during review;
                // with neither the text is empty.
                if (this.IsScheduledGuardTour)
                {
                    return Resources.Schedule;
                }
                else if ( this.Alarm != null && this.AlarmCheck == null )
                {
                    return Alarm.AlarmPriority.AlarmPriorityName;
                }
                else if ( this.AlarmCheck != null )
                {
                    return AlarmCheck.AlarmPriority.AlarmPriorityName;
                }
     
                return "";
            }
        }

        /// <summary>
        /// Gets or sets the AlarmPriority of the AlarmCheck.
        /// </summary>
        public AlarmPriorityEnum AlarmPriority
        {
            get
            {
                // Without a check the priority reads as Low, but writing it throws, so callers
                // should test AlarmCheck before assigning.
                if (this.AlarmCheck != null)
                {
                    return (AlarmPriorityEnum)this.AlarmCheck.AlarmPriorityID;
                }

                return AlarmPriorityEnum.Low;
            }
            set
            {
                if (this.AlarmCheck != null)
                {
                    // Both notifications are raised so bindings to PriorityDisplay refresh
                    // together with the enum value.
                    AlarmCheck.AlarmPriorityID = (int)value;
                    OnPropertyChanged("AlarmPriority");
                    OnPropertyChanged("PriorityDisplay");
                }
                else
                {
                    throw new InvalidOperationException("Cannot set priority. There is no AlarmCheck associated with this EventInstance.");
                }
            }
        }

        public int AlarmPriorityID
        {
            get
            {
                // Any exception from the AlarmPriority getter is swallowed and reported as 1.
                try
                {
                    return (int)this.AlarmPriority;
                }
                catch
                {
                    return 1;
                }
            }
        }

        public int  DeviceID
        {
            get
            {
                // For alarms whose Alarm has a camera, that camera's device takes precedence over
                // the device recorded on the event log.
                if ( this.IsAlarmEvent && this.Alarm.Camera != null  )
                {
                    return this.Alarm.Camera.DeviceID;
                }

                // Plain events and alarms without a camera use the event log's device.
                return this.EventLog.DeviceID;
            }
        }
        Device _Device;
        public  Device  Device
        {
            get
            {
                // Returns null without a data store and caches nothing in that case, so the lookup
                // runs once a store is set.
                if ( null == data)
                    return  null;
                
                // The first non-null lookup is cached; later changes to DeviceID, for example
                // after attaching an action log, do not refresh it, while a null result is looked
                // up again on the next read.
                if (this._Device == null)
                {
                      this._Device = data.FindEntityByID<Device>(this.DeviceID);
                }
                return  this._Device;
               
            }
        }

        public  Camera Camera
        {
            get
            {
                // Null when there is no device or the device is not a camera.
                if (this.Device == null  ||  this.Device.IsCamera == false)
                {
                    return null;
                }

                return this.Device.Camera;
            }
        }

        public  Server  Server
        {
            get
            {
                // Read only from the event log, for alarms as well.
                return this.EventLog.Server;
            }
        }
        /// <summary>
        /// Gets the name of the Device, or of the Server or User of the EventLog.
        /// </summary>
        public string DeviceName
        {
            get
            {
                // Falls back from the device name to the event log's server name, then its user
                // name, then an empty string.
                if (this.Device != null)
                {
                    return this.Device.DeviceName;
                }
                else if(this.EventLog.Server != null)
                {
                    return this.EventLog.Server.ServerName;
                }
                else if(this.EventLog.User != null)
                {
                    return this.EventLog.User.UserName;
                }

                return "";
            }
        }

        public Alarm Alarm
        {
            get
            {
                // Null for plain events; the Alarm comes from the action log, never from the
                // check.
                if (this.AlarmActionLog == null)
                {
                    return null;
                }

                return this.AlarmActionLog.Alarm;
            }
        }

        public Camera AlarmCamera
        {
            get
            {
                if ( Alarm == null )
                {
                    return null;
                }

                return Alarm.Camera;
            }
        }

        public int AlarmCameraSiteID
        {
            get
            {
                // 0 when there is no alarm camera or its camera has no device.
                if ( AlarmCamera == null || AlarmCamera.Device == null )
                {
                    return 0;
                }

                // Get the parent of the dome when the Alarm Camera is a parent
                if ( AlarmCamera.Device.ParentDevice != null )
                {
                    return AlarmCamera.Device.ParentDevice.SiteID;
                }

                return AlarmCamera.Device.SiteID;
            }
        }

        public string AlarmName
        {
            // Empty for non-alarm events.
            get
            {
                if ( Alarm == null )
                {
                    return "";
                }

                return Alarm.Name;
            }
        }
        
        /// <summary>
        /// Returns the AlarmID or -1 if not an Alarm Event.
        /// </summary>
        public int AlarmID
        {
            get
            {
                // -1 whenever there is no action log or it has no Alarm.
                if (Alarm == null)
                {
                    return -1;
                }

                return Alarm.AlarmID;
            }
        }

        /// <summary>
        /// Gets the PreRecord from the AlarmAction.
        /// </summary>
        public int PreRecord
        {
            get
            {
                // 0 when there is no action log.
                if (this.alarmActionLog != null)
                {
                    return this.alarmActionLog.PreRecord;
                }

                return 0;
            }
        }

        /// <summary>
        /// Gets the PostRecord from the AlarmAction.
        /// </summary>
        public int PostRecord
        {
            get
            {
                if (this.alarmActionLog != null)
                {
                    // A stored PostRecord of 0 counts as unset, so both that case and a missing
                    // action log give 5.
                    if (this.alarmActionLog.PostRecord == 0)
                    {
                        return 5;
                    }
                    return this.alarmActionLog.PostRecord;
                }

                return 5;
            }
        }

        public CustomGroup CustomGroup
        {
            get
            {
                // The alarm camera's device group is used only when it is set; otherwise the event
                // log's device group is returned, which may itself be null.
                if ( this.IsAlarmEvent && this.Alarm.Camera != null && this.Alarm.Camera.Device.CustomGroup != null )
                {
                    return this.Alarm.Camera.Device.CustomGroup;
                }
                else if(this.eventLog.Device != null)
                {
                    return this.eventLog.Device.CustomGroup;
                }

                return null;
            }
        }

        public int CustomGroupID
        {
            get
            {
                // 0 when neither source gives a group.
                if (CustomGroup != null)
                {
                    return this.CustomGroup.CustomGroupID;
                }
                return 0;
            }
        }

        public string CustomGroupName
        {
            get
            {
                if ( this.CustomGroup != null )
                {
                    return this.CustomGroup.Name;
                }
                return "";
            }
        }

        public Site Site
        {
            get
            {
                // Alarm events need a device on the event log before anything else and return null
                // without one, even when the alarm has a camera. Each branch prefers the parent
                // device's site, so a child device reports the site of its parent.
                if ( this.IsAlarmEvent )
                {
                    if ( eventLog.Device == null ) { return null;}

                    if ( AlarmCamera == null)
                    {
                        if ( eventLog.Device.ParentDevice != null )
                        {
                            return  eventLog.Device.ParentDevice.Site;
                        }
                        
                        return eventLog.Device.Site;
                    }
                    // For domes, return the SiteID from the parent device
                    if ( AlarmCamera.Device.ParentDevice != null )
                    {
                        return AlarmCamera.Device.ParentDevice.Site;
                    }

                    return AlarmCamera.Device.Site;
                }
                else if ( eventLog.Device != null )
                {
                    if ( eventLog.Device.ParentDevice != null )
                    {
                        return eventLog.Device.ParentDevice.Site;
                    }

                    return eventLog.Device.Site;
                }
                else if ( eventLog.Server != null )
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
                if ( this.Site != null )
                {
                    // Empty when no site is found by the chain in Site.
                    return this.Site.Name;
                }
                return "";
            }
        }

        /// <summary>
        /// Gets the AlarmStatus of the AlarmCheck or the Alarm.
        /// </summary>
        public string StatusDisplay
        {
            get
            {
                // Without a check, the text is the name of the status entity with ID 1 from the
                // data store, or empty when no store is set.
                if ( AlarmCheck == null )
                {
                    if ( this.AlarmStatusEntity == null )
                    {
                        return  string.Empty;
                    }

                    return this.AlarmStatusEntity.AlarmStatusName;
                }

                // With a check, its own status entity provides the text.
                string alarmStatus = AlarmCheck.AlarmStatus.AlarmStatusName;

                return alarmStatus;
            }
        }
         
         Teldalia.Common.Entities.AlarmStatus   _AlarmStatusEntity;
         private Teldalia.Common.Entities.AlarmStatus AlarmStatusEntity
         {
                get
                {
                     if (null == data)
                            return null;
                    if (this._AlarmStatusEntity == null)
                    {
                          // Looks up the fixed ID 1 once and caches it; a null result is looked up
                          // again on the next read.
                          this._AlarmStatusEntity= data.FindEntityByID<Teldalia.Common.Entities.AlarmStatus>(1);
                    }
                    return    this._AlarmStatusEntity;
               
                }
        }
        public AlarmStatusEnum AlarmStatus
        {
            get
            {
                // The alarmCheck records the AlarmStatus
                if (this.AlarmCheck != null)
                {
                    return (AlarmStatusEnum)this.AlarmCheck.AlarmStatusID;
                }

                // Without a check the status reads as PendingReview, while the setter throws in
                // that case.
                return AlarmStatusEnum.PendingReview;
            }
            set
            {
                if (this.AlarmCheck != null)
                {
                    // StatusDisplay is notified too, so bound status text updates together with
                    // the enum.
                    AlarmCheck.AlarmStatusID = (int)value;
                    OnPropertyChanged("AlarmStatus");
                    OnPropertyChanged("StatusDisplay");
                }
                else
                {
                    throw new InvalidOperationException("Cannot set status. There is no AlarmCheck associated with this EventInstance.");
                }
            }
        }

        public int AlarmStatusID
        {
            get
            {
                // Any exception while reading AlarmStatus is reported as 1.
                try 
                {
                    return (int)this.AlarmStatus;
                }
                catch
                {
                    return 1;
                }
            }
        }

        public string ActionTakenDisplay
        {
            get
            {
                // Empty when there is no check or the check has no action-taken entity.
                if (this.AlarmCheck != null && this.AlarmCheck.ActionTaken != null )
                {
                    return this.AlarmCheck.ActionTaken.ActionTakenName;
                }

                return "";
            }
        }

        public int ActionTakenID
        {
            get
            {
                if (this.AlarmCheck != null)
                {
                    // 0 without a check; assigning then throws.
                    return this.AlarmCheck.ActionTakenID;
                }

                return 0;
            }
            set
            {
                if (this.AlarmCheck != null)
                {
                    // ActionTakenDisplay is notified as well so bindings re-read the name through
                    // the check.
                    this.AlarmCheck.ActionTakenID =value; ;
                    OnPropertyChanged("ActionTakenID");
                    OnPropertyChanged("ActionTakenDisplay");
                }
                else
                {
                    throw new InvalidOperationException("Cannot set ActionTaken. There is no AlarmCheck associated with this EventInstance.");
                }
            }
        }

        /// <summary>
        /// Gets the AlarmCategory of the Alarm or the AlarmCheck.
        /// </summary>
        public string CategoryDisplay
        {
            get
            {
                // The category chosen on the check takes precedence over the Alarm's configured
                // category; empty when neither has one.
                if ( AlarmCheck != null && AlarmCheck.AlarmCategory != null )
                {
                    return AlarmCheck.AlarmCategory.CategoryName;
                }
                else if ( this.Alarm != null && this.Alarm.AlarmCategory != null )
                {
                    return this.Alarm.AlarmCategory.CategoryName;
                }

                return "";
            }
        }

        public int AlarmCategoryID
        {
            get
            {
                if (this.AlarmCheck != null)
                {
                    // 0 without a check; assigning then throws.
                    return this.AlarmCheck.AlarmCategoryID;
                }

                return 0;
            }
            set
            {
                if (this.AlarmCheck != null)
                {
                    this.AlarmCheck.AlarmCategoryID = value;
                    OnPropertyChanged("AlarmCategoryID");
                    OnPropertyChanged("CategoryDisplay");
                }
                else
                {
                    throw new InvalidOperationException("Cannot set the Alarm Category. There is no AlarmCheck associated with this EventInstance.");
                }
            }
        }

        public DateTime? ConfirmedDateTime
        {
            get
            {
                // A date is returned only while the status is Confirmed; other statuses hide
                // CheckDateTime even when it is set.
                if (AlarmCheck != null && AlarmStatus == AlarmStatusEnum.Confirmed )
                {
                    return AlarmCheck.CheckDateTime;
                }

                return null;
            }
            set
            {
                if (this.AlarmCheck != null)
                {
                    // A null value is written as default(DateTime), which is DateTime.MinValue;
                    // the status is left as it is, so the getter keeps returning null until
                    // AlarmStatus is Confirmed.
                    this.AlarmCheck.CheckDateTime = value.GetValueOrDefault();
                    OnPropertyChanged("ConfirmedDateTime");
                    OnPropertyChanged("ConfirmedTimeOfDay");
                }
                else
                {
                    throw new InvalidOperationException("Cannot set confirmed time. There is no AlarmCheck associated with this EventInstance.");
                }
            }
        }

        public TimeSpan? ConfirmedTimeOfDay
        {
            get
            {
                // Derived from ConfirmedDateTime, so it is null in the same cases.
                if (this.ConfirmedDateTime != null)
                {
                    return ConfirmedDateTime.Value.TimeOfDay;
                }

                return null;
            }
        }

        public string Notes
        {
            get
            {
                // Reads as an empty string without a check, though writing then throws.
                if (this.AlarmCheck != null)
                {
                    return this.AlarmCheck.Notes;
                }

                return "";
            }
            set
            {
                if (this.AlarmCheck != null)
                {
                    this.AlarmCheck.Notes = value;
                    OnPropertyChanged("Notes");
                }
                else
                {
                    throw new InvalidOperationException("Cannot set the Notes. There is no AlarmCheck associated with this EventInstance.");
                }
            }
        }

        public User User
        {
            get
            {
                // Once a check exists its user is returned even when that is null, without falling
                // back to the user recorded on the event log.
                if ( AlarmCheck != null)
                {
                    return AlarmCheck.User;
                }

                return EventLog.User;
            }
        }

        public string UserName
        {
            get
            {
                if ( this.User != null )
                {
                    return this.User.UserName;
                }

                return "";
            }
        }

        public int UserID
        {
            get
            {
                if(this.User != null)
                {
                    // 0 when the chosen record has no user.
                    return this.User.ID;
                }

                return 0;
            }
        }

        /// <summary>
        /// Return true if the alarm was for activating or deactivating a relay.
        /// </summary>
        public bool HasActivatedRelays
        {
            get
            {
                // Scans the Alarm's child actions for any RelayOn or RelayOff item; false for
                // plain events or when the list is null.
                if (IsAlarmEvent)
                {
                    if(Alarm.ChildActions != null )
                    {
                        foreach (ActionItem action in Alarm.ChildActions)
                        {
                            if (action.ActionTypeEnum == ActionTypeEnum.RelayOn ||
                                action.ActionTypeEnum == ActionTypeEnum.RelayOff)
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Plain flag set by callers; it is serialized with the instance and nothing in this class
        /// changes it.
        /// </summary>
        private bool isRelaysDeactivated = false;
        /// <summary>
        /// Whether or not the alarm relays have been deactivated.
        /// </summary>
        public bool IsRelaysDeactivated
        {
            get
            {
                return isRelaysDeactivated;
            }
            set
            {
                this.isRelaysDeactivated = value;
            }
        }

        /// <summary>
        /// NodeType of this EventInstance.
        /// </summary>
        /// <returns></returns>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.EventInstance;
        }

        /// <summary>
        /// Gets the image type for the TreeView
        /// </summary>
        /// <returns></returns>
        public TeldaliaNodeType GetImageType()
        {
            // Alarms get the alarm image and every other event the event image, while GetNodeType
            // reports EventInstance for both.
            if (IsAlarmEvent == false)
            {
                return TeldaliaNodeType.EventInstance;
            }

            return TeldaliaNodeType.Alarm;
        }

        private Guid _Guid =  Guid.Empty;
        public Guid Guid
        {
            get
            {
                // Generated on first read and stored, so an instance keeps the same tree-node Guid
                // for its lifetime and through serialization; it is separate from EventGuid.
                if (this._Guid == Guid.Empty)
                {
                    this._Guid = Guid.NewGuid();
                }
                return this._Guid;
            }
        }

        public int ID
        {
            get
            {
                // Narrows EventID to int with an explicit cast; the saved or alarm form, such as
                // 731000042, fits within an int.
                return (int)this.EventID;
            }
        }

        public string DisplayText
        {
            get
            {
                // Tree text is the event log's description, for alarms as well.
                return eventLog.LogDescription;
            }
        }

        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                // A leaf node with no children and no parent; both setters throw
                // NotSupportedException.
                return null;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public ITeldaliaTreeNode ParentNode
        {
            get
            {
               
                return null;
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        #endregion

        /// <summary>
        /// The recognition properties below store and return values as given, with no validation or
        /// change notification.
        /// </summary>
        public int ObjClassID
        {
            get
            {
                return objClassID;
            }
            set
            {
                objClassID = value;
            }
        }
        public string ObjClassName
        {
            get
            {
                return objClassName;
            }
            set
            {
                objClassName = value;
            }
        }
        public int ObjHeight
        {
            get
            {
                return objHeight;
            }
            set
            {
                objHeight = value;
            }
        }
        public int ObjSpeed
        {
            get
            {
                return objSpeed;
            }
            set
            {
                objSpeed = value;
            }
        }
        public string ZoneName
        {
            get
            {
                return zoneName;
            }
            set
            {
                zoneName = value;
            }
        }

        public int ObjColor1
        {
            get
            {
                return objColor1;
            }
            set
            {
                objColor1 = value;
            }
        }
        public int ObjColor2
        {
            get
            {
                return objColor2;
            }
            set
            {
                objColor2 = value;
            }
        }
        public int ObjColor3
        {
            get
            {
                return objColor3;
            }
            set
            {
                objColor3 = value;
            }
        }
        public int ObjColor4
        {
            get
            {
                return objColor4;
            }
            set
            {
                objColor4 = value;
            }
        }
        public int ObjColor5
        {
            get
            {
                return objColor5;
            }
            set
            {
                objColor5 = value;
            }
        }
        public int ObjColor6
        {
            get
            {
                return objColor6;
            }
            set
            {
                objColor6 = value;
            }
        }
        public int ObjColor7
        {
            get
            {
                return objColor7;
            }
            set
            {
                objColor7 = value;
            }
        }
        public int ObjColor8
        {
            get
            {
                return objColor8;
            }
            set
            {
                objColor8 = value;
            }
        }
        public int ObjColor9
        {
            get
            {
                return objColor9;
            }
            set
            {
                objColor9 = value;
            }
        }
        public int ObjColor10
        {
            get
            {
                return objColor10;
            }
            set
            {
                objColor10 = value;
            }
        }

        public string RecognitionObjectName
        {
            get
            {
                return recognitionObjectName;
            }
            set
            {
                recognitionObjectName = value;
            }
        }

        public int SavedFileID
        {
            get
            {
                return savedFileID;
            }
            set
            {
                savedFileID = value;
            }
        }
        /// <summary>
        /// Returns the named field as an Int32, or 0 when it is missing or cannot be converted.
        /// </summary>
        /// <param name="eachData"></param>
        /// <param name="fieldname"></param>
        /// <returns></returns>
        public static int SafeGetInt32(Dictionary<string, object> eachData, string fieldname)
        {
            // A missing key, or a value Convert.ToInt32 rejects (DBNull, non-numeric text, a
            // number out of range), gives 0, and a null value also converts to 0. Example: "12"
            // gives 12 and "abc" gives 0.
            if (eachData.ContainsKey(fieldname))
            {
                try
                {
                    return Convert.ToInt32(eachData[fieldname]);
                }
                catch { }
            }
            return 0;
        }

        /// <summary>
        /// Creates an EventInstance object using a DataSet from a DatabaseSearch function.
        /// </summary>
        /// <param name="dataStore"></param>
        /// <param name="eachData"></param>
        /// <returns></returns>
        public static EventInstance DataSetForSearchResult(IDataStore  dataStore ,Dictionary<string, object > eachData  )
        {
            // Stays null when a step before construction throws, for example a missing required
            // key; the exception is logged and not rethrown, so callers must check the result.
            EventInstance e = null;

            // Construct an Event from the row 
            try
            {
                EventLog eLog = new EventLog();
                // Every key here except RecognitionServerLogID is required; a missing key or a
                // DBNull value throws and ends in the catch below.
                eLog.EventLogID = Convert.ToInt32(eachData["EventLogID"]);
                eLog.EventTypeID = Convert.ToInt32(eachData["EventTypeID"]);
                eLog.DeviceID = Convert.ToInt32(eachData["DeviceID"]);
                eLog.LogDateTime = Convert.ToDateTime(eachData["EventTime"]);
                eLog.LogTimeOfDay = System.Convert.ToDateTime(eachData["EventTimeOfDay"]);
                eLog.DayInt = Convert.ToInt32(eachData["EventDayInt"]);
                eLog.EventDayCount = Convert.ToInt32(eachData["EventEventDayCount"]);
                eLog.LogDescription = Convert.ToString(eachData["LogDescription"]);
                eLog.VideoAnalyticsLogID = Convert.ToInt32(eachData["VideoAnalyticsLogID"]);
                // The only optional column: a missing or unconvertible value leaves 0.
                eLog.RecognitionServerLogID = SafeGetInt32(eachData, "RecognitionServerLogID");

                // Only construct an ActionLog if the ActionLogID is not zero
                ActionLog aLog = null;
                // An ActionLogID of zero or less means the row carries no alarm action.
                int actionLogID = Convert.ToInt32(eachData["ActionLogID"]);
                if (actionLogID > 0)
                {
                    aLog = new ActionLog();
                    aLog.ActionLogID = actionLogID;
                    aLog.LogDateTime = Convert.ToDateTime(eachData["ActionTime"]);
                    aLog.AlarmID = Convert.ToInt32(eachData["AlarmID"]);
                    aLog.EventLogID = eLog.EventLogID;
                    // Alarm rows carry their own day and count columns, separate from the event's,
                    // and DayInt and EventDayCount read these for alarms.
                    aLog.DayInt = Convert.ToInt32(eachData["AlarmDayInt"]);
                    aLog.EventDayCount = Convert.ToInt32(eachData["AlarmEventDayCount"]);
                }

                // Construct an AlarmCheck if the AlarmCheckID is not zero
                AlarmCheck aCheck = null;
                // An AlarmCheckID of zero or less means the row has no review data.
                int alarmCheckID = Convert.ToInt32(eachData["AlarmCheckID"]);
                if (alarmCheckID > 0)
                {
                    aCheck = new AlarmCheck();

                    aCheck.AlarmCheckID = alarmCheckID;                  
                    // The check's user comes from the AlarmUserID column, not from the event's
                    // columns.
                    aCheck.UserID = Convert.ToInt32(eachData["AlarmUserID"]);
                    aCheck.CheckDateTime = Convert.ToDateTime(eachData["CheckDateTime"]);
                    aCheck.CheckTimeOfDay = Convert.ToDateTime(eachData["CheckTimeOfDay"]);
                    aCheck.AlarmStatusID = Convert.ToInt32(eachData["AlarmStatusID"]);
                    aCheck.ActionTakenID = Convert.ToInt32(eachData["ActionTakenID"]);
                    aCheck.AlarmPriorityID = Convert.ToInt32(eachData["AlarmPriorityID"]);
                    aCheck.AlarmCategoryID = Convert.ToInt32(eachData["AlarmCategoryID"]);
                    aCheck.Notes = Convert.ToString(eachData["Notes"]);

                    if (aLog != null)
                    {
                        // Use the ActionLogID in the AlarmCheck for joined queries
                        aCheck.ActionLogID = actionLogID;
                    }
                }

                // The action log is attached with the check, if any. A row without an action log
                // becomes a plain event.
                if (eLog != null && aLog != null)
                {
                    // A check on a row without an action log is dropped, since only the event-only
                    // constructor is used in that case.
                    e = new EventInstance(eLog, aLog, aCheck);
                }
                else
                {
                    e = new EventInstance(eLog);
                }

                // Pass the data store to the Event
                e.SetDataStore(dataStore);
            }
            catch (Exception ex)
            {
                // When the failure comes from SetDataStore, the instance built just before is
                // still returned.
                LogWriter.WriteLogEntry(ex);
            }

            return e;
        }

        /// <summary>
        /// Set the ActionLog.
        /// </summary>
        /// <param name="newActionLog"></param>
        public void SetActionLog(ActionLog newActionLog)
        {
            // Replaces the action log without raising PropertyChanged or passing on the data
            // store, and the cached Device is kept, so call SetDataStore afterwards when the new
            // log needs the store.
            this.alarmActionLog = newActionLog;
        }

        /// <summary>
        /// Set the AlarmCheck.
        /// </summary>
        /// <param name="newAlarmCheck"></param>
        public void SetAlarmCheck(AlarmCheck newAlarmCheck)
        {
            // Like SetActionLog: no notification and no data store hand-over for the new check.
            this.alarmCheck = newAlarmCheck;
        }
        #region Added for Auto_Assign

        /// <summary>
        /// Not serialized, so it reads false after deserialization.
        /// </summary>
        public bool TransferField
        {
            get
            {
                return transferField;
            }
            set
            {
                transferField = value;
            }
        }

        /// <summary>
        /// 分配给用户的报警
        /// </summary>
        public ActionAssignUser AlarmUser
        {
            get
            {
                // Not serialized, so it is null after deserialization.
                return _alarmUser;
            }
            set
            {
                _alarmUser = value;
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
                _message = value;
            }
        }

        #endregion

    }
}
#pragma warning restore 1591
