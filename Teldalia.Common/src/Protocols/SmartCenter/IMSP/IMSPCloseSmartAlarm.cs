/*
 * XML message with root CloseSmartAlarm that asks for the current alarm to be ended. It names that
 * alarm by a mobile register key and adds a free-text comment and a resolve type, and
 * XmlSerializer builds it through the parameterless constructor.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("CloseSmartAlarm"),
    Description("GIS에서 MobileServer로 현재 알람을 종료하도록 명령, GIS->MoblieServer / MoblieServer->SmartPolice")]
    public class IMSPCloseSmartAlarm
    {
        public IMSPCloseSmartAlarm() { }
        /// <summary>
        /// The two-argument constructor leaves ResolveType at its enum default, the member with
        /// value 0, so a caller that needs another resolution must set the property afterward.
        /// </summary>
        public IMSPCloseSmartAlarm(string mobileRegisterKey, string comment)
        { 
            this._mobileRegisterKey = mobileRegisterKey;
            this._comment = comment;
        }
        
        
        private string _mobileRegisterKey;
        public string MobileRegisterKey
        {
            get { return this._mobileRegisterKey; }
            set { this._mobileRegisterKey = value; }
        }

        private string _comment;
        public string Comment
        {
            get { return this._comment; }
            set { this._comment = value; }
        }
        
        private SmartPoliceResolveType _resolveType;
        public SmartPoliceResolveType ResolveType
        {
            get { return this._resolveType; }
            set { this._resolveType = value; }
        }
    }
}
