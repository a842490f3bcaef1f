/*
 * Event log query and its answer. The request names a mobile register key, a device ID, an event
 * type ID and a start and end time held as strings, so the time format is whatever sender and
 * receiver agree on. The response holds two get-only lists that start empty, one of plain event
 * logs and one of recognition logs. Each IMSPEventLogXML entry is a flat record of IDs, device
 * name, record times, kind, coordinates, address, comment and summary.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("RequestEventLog"),
    Description("SmartPolice가 MobileServer로 EventLog 기록요청.")]
    public class IMSPRequestEventLog
    {
        public IMSPRequestEventLog() { }

        private string _mobileRegisterKey;
        public string MobileRegisterKey
        {
            get { return this._mobileRegisterKey; }
            set { this._mobileRegisterKey = value; }
        }

        private int _deviceID;
        public int DeviceID
        {
            get { return this._deviceID; }
            set { this._deviceID = value; }
        }

        private int _eventTypeID;
        public int EventTypeID
        {
            get { return this._eventTypeID; }
            set { this._eventTypeID = value; }
        }

        /// <summary>
        /// StartTime and EndTime are stored unparsed. Nothing here checks their format or that the
        /// start comes before the end.
        /// </summary>
        private string _startTime;
        public string StartTime
        {
            get { return this._startTime; }
            set { this._startTime = value; }
        }

        private string _endTime;
        public string EndTime
        {
            get { return this._endTime; }
            set { this._endTime = value; }
        }
    }

    /// <summary>
    /// The XML root is the plural ResponseEventLogs, unlike the singular request root, so both
    /// sides must use this exact name.
    /// </summary>
    [Serializable, XmlRoot("ResponseEventLogs"),
    Description("SmartPolice가 MobileServer로 EventLog 기록 응답.")]
    public class IMSPResponseEventLogs
    {
        private List<IMSPEventLogXML> _eventLogs = new List<IMSPEventLogXML>();
	    public List<IMSPEventLogXML> EventLogs
	    {
		    get { return this._eventLogs; }
	    }

        /// <summary>
        /// The list spells out the RecognitionLogXml type in full because the Recognition namespace
        /// is not imported at the top of this file.
        /// </summary>
        private List<Teldalia.Common.Protocols.SmartCenter.Recognition.RecognitionLogXml> _recognitionLogXmls = new List<Teldalia.Common.Protocols.SmartCenter.Recognition.RecognitionLogXml>();
        public List<Teldalia.Common.Protocols.SmartCenter.Recognition.RecognitionLogXml> RecognitionLogs
        {
            get { return this._recognitionLogXmls; }
        }

        public IMSPResponseEventLogs()
        { 
        }
    }

    /// <summary>
    /// Latitude and Longitude are doubles that default to 0.0, so an entry whose coordinates were
    /// never set serializes them as 0 and 0.
    /// </summary>
    [Serializable, XmlRoot("EventLogXML"),
    Description("Event Log 응답 데이터")]
    public class IMSPEventLogXML
    {
        private int _eventLogID;
        private int _deviceID;
        private string _deviceName;
        private string _recordStartTime;
        private string _recordEndTime;
        private string _eventKind;
        private double _latitude;
        private double _longitude;
        private string _locationAddress;
        private string _comment;
        private string _summary;
        
        public IMSPEventLogXML()
        { 
        }

        /// <summary>
        /// Sets only the device and record-time fields. EventLogID, kind, coordinates, address,
        /// comment and summary keep their defaults (0, null or 0.0) until set.
        /// </summary>
        public IMSPEventLogXML(int deviceID, string deviceName,
            string recordStartTime, string recordEndTime)
        {
            this._deviceID = deviceID;
            this._deviceName = deviceName;
            this._recordStartTime = recordStartTime;
            this._recordEndTime = recordEndTime;
        }
        
        public int EventLogID
        {
            get { return this._eventLogID; }
            set { this._eventLogID = value; }
        }

        public int DeviceID
        {
            get { return this._deviceID; }
            set { this._deviceID = value; }
        }

        public string DeviceName
        {
            get { return this._deviceName; }
            set { this._deviceName = value; }
        }

        public string RecordStartTime
        {
            get { return this._recordStartTime; }
            set { this._recordStartTime = value; }
        }

        public string RecordEndTime
        {
            get { return this._recordEndTime; }
            set { this._recordEndTime = value; }
        }
        
        public string EventKind
        {
            get { return this._eventKind; }
            set { this._eventKind = value; }
        }

        public double Latitude
        {
            get { return this._latitude; }
            set { this._latitude = value; }
        }

        public double Longitude
        {
            get { return this._longitude; }
            set { this._longitude = value; }
        }

        public string LocationAddress
        {
            get { return this._locationAddress; }
            set { this._locationAddress = value; }
        }

        public string Comment
        {
            get { return this._comment; }
            set { this._comment = value; }
        }

        public string Summary
        {
            get { return this._summary; }
            set { this._summary = value; }
        }
    }
}
