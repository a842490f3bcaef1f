/*
 * Request and response pair for the details of one event log. The request identifies the log by
 * register key, event log ID, device ID, event type ID and record start and end strings. The
 * response returns only an image URL string.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("RequestEventLogInfo"),
    Description("Mobile <-> MobileServer (로그에 대한 상세 정보 요청.)")]
    public class IMSPRequestEventLogInfo
    {
        public IMSPRequestEventLogInfo()
        { 
        }
        
        private string _mobileRegisterKey;
        public string MobileRegisterKey
        {
            get { return this._mobileRegisterKey; }
            set { this._mobileRegisterKey = value; }
        }

        private int _eventLogID;
        public int EventLogID
        {
            get { return this._eventLogID; }
            set { this._eventLogID = value; }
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
        /// The record times are plain strings with no parsing here; they pass through exactly as
        /// the sender wrote them.
        /// </summary>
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
    }

    [Serializable, XmlRoot("ResponseEventLogInfo"),
    Description("Mobile <-> MobileServer (로그에 대한 상세 정보 응답.)")]
    public class IMSPResponseEventLogInfo
    {
        /// <summary>
        /// ImageURL is the only payload of the response. It starts null and is filled by the setter
        /// or by XmlSerializer.
        /// </summary>
        private string _imageURL;
        public string ImageURL
        {
            get { return this._imageURL; }
            set { this._imageURL = value; }
        }

        public IMSPResponseEventLogInfo()
        { 
        }
    }
}
