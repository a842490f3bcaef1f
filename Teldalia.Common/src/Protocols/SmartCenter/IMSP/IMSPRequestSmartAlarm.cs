/*
 * XML request with root RequestSmartAlarm from a mobile client asking for alarm video. It carries
 * a register key, device and event log IDs, a request time, record start and end strings, a
 * command type, an event kind and a comment.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("RequestSmartAlarm"),
    Description("SmartPolice가 MobileServer로 알람(영상)을 요청, SmartPolice->MoblieServer")]
    public class IMSPRequestSmartAlarm
    {
        public IMSPRequestSmartAlarm() { }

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

        private int _eventLogID;
        public int EventLogID
        {
            get { return this._eventLogID; }
            set { this._eventLogID = value; }
        }

        /// <summary>
        /// RequestTime is stamped with the local DateTime.Now whenever an instance is constructed,
        /// including when XmlSerializer builds one. A serialized value, when present, then
        /// overwrites it during deserialization.
        /// </summary>
        private DateTime _requestTime = DateTime.Now;
        public DateTime RequestTime
        {
            get { return this._requestTime; }
            set { this._requestTime = value; }
        }

        private string _recordStartTime;
        public string RecordStartTime
        {
            get { return this._recordStartTime; }
            set { this._recordStartTime = value; }
        }

        private string _recordEndTime;
        public string RecordEndTime
        {
            get { return this._recordEndTime; }
            set { this._recordEndTime = value; }
        }

        private RequestCommandType _requestCommandType;
        public RequestCommandType CommandType
        {
            get { return this._requestCommandType; }
            set { this._requestCommandType = value; }
        }

	    private string _eventKind;
	    public string EventKind
	    {
		    get { return this._eventKind; }
		    set { this._eventKind = value; }
	    }

        private string _comment;
	    public string Comment
	    {
		    get { return this._comment; }
		    set { this._comment = value; }
	    }

        /// <summary>
        /// The members are numbered from 0 in declaration order, so RequestLiveVideo is the default
        /// CommandType. Inserting a member in the middle shifts the numbers of those after it,
        /// though XmlSerializer writes member names rather than numbers.
        /// </summary>
        public enum RequestCommandType
        {
            RequestLiveVideo, RequestSearchVideo, UploadStreamStart, 
            UploadStreamStop,
            Complete, SNoParticipation,
        }
    }
}
