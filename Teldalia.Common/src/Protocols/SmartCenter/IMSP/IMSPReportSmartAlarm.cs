/*
 * XML message with root ReportSmartAlarm that carries alarm information as four integer IDs: a
 * SmartPolice ID, an event log ID, an action log ID and an alarm check ID.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;
using Teldalia.Common.Entities;
using Teldalia.Common.EventSystem;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("ReportSmartAlarm"),
    Description("GIS에서 MobileServer로 알람 정보를 보냄, GIS->MoblieServer")]
    public class IMSPReportSmartAlarm
    {
        public IMSPReportSmartAlarm() { }
        /// <summary>
        /// Copies the IDs out of the SmartPolice entity and out of the event instance's EventLog,
        /// AlarmActionLog and AlarmCheck. If any of these is null, the matching dereference throws
        /// NullReferenceException. Only the integers are kept, so later changes to those objects do
        /// not reach this message.
        /// </summary>
        public IMSPReportSmartAlarm(SmartPolice smartPolice,
            EventInstance eventInstance)
        { 
            this._smartPoliceID = smartPolice.SmartPoliceID;
            this._eventLogID = eventInstance.EventLog.EventLogID;
            this._actionLogID = eventInstance.AlarmActionLog.ActionLogID;
            this._alarmCheckID = eventInstance.AlarmCheck.AlarmCheckID;
        }

        private int _smartPoliceID;
        public int SmartPoliceID
        {
            get { return this._smartPoliceID; }
            set { this._smartPoliceID = value; }
        }

        private int _eventLogID;
        public int EventLogID
        {
            get { return this._eventLogID; }
            set { this._eventLogID = value; }
        }

        private int _actionLogID;
        public int ActionLogID
        {
            get { return this._actionLogID; }
            set { this._actionLogID = value; }
        }

        private int _alarmCheckID;
        public int AlarmCheckID
        {
            get { return this._alarmCheckID; }
            set { this._alarmCheckID = value; }
        }
    }
}
