/*
 * Wraps an EventType so an editor can show and change whether that event type is logged. Until an
 * edit is made, IsEventTypeLogged reports the stored state. For types that allow a custom setting,
 * that state is a SystemSetting found through the connection's data, with LogByDefault as the
 * fallback. After an edit it reports the local isLogged value. Each real edit goes through
 * IsPropertiesChanged, which copies isLogged onto EventType.IsChangedSystemSetting.
 */
using System;
using Teldalia.Common.Entities;

namespace Teldalia.Client.Shared.HelperClass.Entities
{
    public class EventTypeSetting
    {
        private bool isLogged;
        private bool isPropertiesChanged;
        private BRANELORConnection Connection;

        /// <summary>
        /// isLogged is seeded from the event type only when custom settings are allowed; otherwise
        /// it keeps its default of false.
        /// </summary>
        public EventTypeSetting (BRANELORConnection connection, EventType eventType)
        {
            this.EventType = eventType;
            this.Connection = connection;

            if (this.AllowCustomLogSetting)
                this.isLogged = this.EventType.IsEventTypeLogged;
        }

        public EventType EventType { get; set; }

        public bool IsEventTypeLogged
        {
            get
            {
                if (isPropertiesChanged == false)
                {
                    if (EventType.AllowCustomLogSetting)
                    {
                        // For example, EventTypeID 7 gives the attribute "LogEventType_7".
                        string attribute = String.Format("LogEventType_{0}", EventType.EventTypeID);
                        SystemSetting logSetting = Connection.Data.FindEntity<SystemSetting>("Attribute", attribute);

                        // Boolean.Parse accepts "True" or "False" in any letter case and throws
                        // FormatException on any other stored value.
                        if (logSetting != null)
                            return Boolean.Parse(logSetting.Value);
                        else 
                            return EventType.LogByDefault;
                    }
                    else
                        return EventType.LogByDefault;
                }
                else
                    return isLogged;
            }
            set
            {
                // The comparison is against the stored isLogged field, not the value the getter
                // reports. Only a differing value switches the getter over to isLogged.
                if (isLogged == value)
                    return;

                isLogged = value;
                IsPropertiesChanged = true;
            }
        }

        public bool IsPropertiesChanged
        {
            get { return isPropertiesChanged; }
            set
            {
                isPropertiesChanged = value;
                // This runs on every assignment, including false, so EventType always receives the
                // current isLogged.
                EventType.IsChangedSystemSetting = isLogged;
            }
        }
        public string EventTypeName
        { get { return EventType.EventTypeName; } }

        public bool AllowCustomLogSetting
        { get { return EventType.AllowCustomLogSetting; } }

        public string LogType
        {
            get
            {
                // InSystemLog is tested first, so an event type in both logs reports "System Log".
                // One in neither log reports an empty string.
                if (EventType.InSystemLog)
                    return "System Log";
                else if (EventType.InAlarmLog)
                    return "Alarm Log";
                else
                    return string.Empty;
            }
        }

        public bool LogByDefault
        { get { return EventType.LogByDefault; } }
    }

}
