/*
 * XML message with root IgnoreAlarm that names, by mobile register key alone, an alarm request
 * that is to be ignored. The key stays null until it is set.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("IgnoreAlarm"),
    Description("SmartPolice가 요청한 알람에 대해서 GIS가 무시 할 경우(대기중인 사건)")]
    public class IMSPIgnoreAlarm
    {
        public IMSPIgnoreAlarm()
        { 
        }
        

        private string _mobileRegisterKey;
        public string MobileRegisterKey
        {
            get { return this._mobileRegisterKey; }
            set { this._mobileRegisterKey = value; }
        }
    }
}
