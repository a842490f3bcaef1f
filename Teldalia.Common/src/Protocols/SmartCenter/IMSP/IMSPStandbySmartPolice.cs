/*
 * XML message with a single field: the mobile register key of the SmartPolice client that sends
 * it.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    /// <summary> SmartPolice가 MobileServer로 로그인 후 대기 완료 상태 </summary>
    [Serializable()]
    [XmlRoot("StandbySmartPolice")]
    [Description("SmartPolice가 MobileServer로 로그인 후 대기 완료 상태")]
    public class IMSPStandbySmartPolice
    {
        private string _mobileRegisterKey;

        public IMSPStandbySmartPolice()
        {
        }

        public string MobileRegisterKey
        {
            get { return _mobileRegisterKey; }
            set { _mobileRegisterKey = value; }
        }
    }
}
