/*
 * XML message that pairs a mobile register key with a GCM register key, the token that push
 * notifications are sent to, plus an AllowMessage value.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    /// <summary> GIS에서 MobileServer로 PushNotifycation 메세지를 보내는 명령 </summary>
    [Serializable()]
    [XmlRoot("SetGcmNotifyInfo")]
    [Description("GIS에서 MobileServer로 PushNotifycation 메세지를 보내는 명령, GIS->MoblieServer / MoblieServer->SmartPolice")]
    public class IMSPSetGcmNotifyInfo
    {
        private string _mobileRegisterKey;
        private string _gcmRegisterKey;
        /// <summary>
        /// An int, not a bool, so any number set here passes through unchanged.
        /// </summary>
        private int _allowMessage;

        public IMSPSetGcmNotifyInfo()
        {
        }

        /// <summary>
        /// Leaves AllowMessage at 0. Any other value has to be set through its property.
        /// </summary>
        public IMSPSetGcmNotifyInfo(string mobileRegisterKey, string gcmRegisterKey)
        {
            _mobileRegisterKey = mobileRegisterKey;
            _gcmRegisterKey = gcmRegisterKey;
        }

        public string MobileRegisterKey
        {
            get { return _mobileRegisterKey; }
            set { _mobileRegisterKey = value; }
        }

        public string GCMRegisterKey
        {
            get { return _gcmRegisterKey; }
            set { _gcmRegisterKey = value; }
        }

        public int AllowMessage
        {
            get { return _allowMessage; }
            set { _allowMessage = value; }
        }
    }
}
