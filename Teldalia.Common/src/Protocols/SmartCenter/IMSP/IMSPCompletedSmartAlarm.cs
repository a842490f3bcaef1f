/*
 * XML message with root CompletedSmartAlarm that reports a situation has ended. It carries the
 * mobile register key, a resolve type, a comment and an event log ID. It has the same first three
 * fields as CloseSmartAlarm plus EventLogID but only a parameterless constructor, so every value
 * comes from property setters or from XmlSerializer.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("CompletedSmartAlarm"),
    Description("상황 종료, SmartPolice->MoblieServer")]
    public class IMSPCompletedSmartAlarm
    {
        public IMSPCompletedSmartAlarm()
        {
        }

        private string _mobileRegisterKey;
        public string MobileRegisterKey
        {
            get { return this._mobileRegisterKey; }
            set { this._mobileRegisterKey = value; }
        }

        private SmartPoliceResolveType _resolveType;
        public SmartPoliceResolveType ResolveType
        {
            get { return this._resolveType; }
            set { this._resolveType = value; }
        }

        private string _comment;
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        private int _eventLogID;
        public int EventLogID
        {
            get { return this._eventLogID; }
            set { this._eventLogID = value; }
        }
    }
}
