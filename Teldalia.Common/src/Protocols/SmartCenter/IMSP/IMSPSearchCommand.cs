/*
 * Passes a search request or stream status between the mobile app and MobileServer as an XML
 * element. It is filled only through property setters or the XML reader. It names an event log
 * entry, a search session and a device, and adds a play command, a stream status, a play speed and
 * a time.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    /// <summary>
    /// Mobile에서 MobileServer로 검색 요청 및 상태 전달
    /// </summary>
    [Serializable()]
    [Description("Mobile에서 MobileServer로 검색 요청 및 상태 전달, Mobile<->MoblieServer")]
    [XmlRoot("SearchCommand")]
    public class IMSPSearchCommand
    {
        private string _mobileRegisterKey;
        private int _eventLogID;
        private int _searchSessionID;
        private int _deviceID;
        private PlayCommand _playCommand;
        private StreamStatus _streamStatus;
        private int _playSpeed;
        /// <summary>
        /// Kept as text. Nothing here parses or checks its format.
        /// </summary>
        private string _time;

        /// <summary>
        /// The only constructor, so every field holds its default until set.
        /// </summary>
        public IMSPSearchCommand()
        {
        }

        public string MobileRegisterKey
        {
            get { return _mobileRegisterKey; }
            set { _mobileRegisterKey = value; }
        }

        public int EventLogID
        {
            get { return _eventLogID; }
            set { _eventLogID = value; }
        }

        public int SearchSessionID
        {
            get { return _searchSessionID; }
            set { _searchSessionID = value; }
        }

        public int DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public PlayCommand Command
        {
            get { return _playCommand; }
            set { _playCommand = value; }
        }

        public StreamStatus Status
        {
            get { return _streamStatus; }
            set { _streamStatus = value; }
        }

        public int PlaySpeed
        {
            get { return _playSpeed; }
            set { _playSpeed = value; }
        }

        public string Time
        {
            get { return _time; }
            set { _time = value; }
        }
    }
}
