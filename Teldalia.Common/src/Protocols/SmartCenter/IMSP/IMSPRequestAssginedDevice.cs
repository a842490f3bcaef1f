/*
 * Request and response pair for an assigned device. The request carries only a mobile register
 * key, and the response returns a single integer DeviceID. Because the ID is an int, a response
 * whose DeviceID was never set serializes it as 0.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("RequestAssignedDevice"),
    Description("SmartPolice가 MobileServer로 할당된 디바이스 아이디를 요청, SmartPolice->MoblieServer")]
    public class IMSPRequestAssignedDevice
    {
        public IMSPRequestAssignedDevice()
        { 
        }
        
        private string _mobileRegisterKey;
        public string MobileRegisterKey
        {
            get { return this._mobileRegisterKey; }
            set { this._mobileRegisterKey = value; }
        }
    }

    [Serializable, XmlRoot("ResponseAssignedDevice"),
    Description("MobileServer가 SmartPolice에게 할당된 디바이스 아이디를 응답., MoblieServer->SmartPolice")]
    public class IMSPResponseAssignedDevice
    {
        public IMSPResponseAssignedDevice()
        { 
        }

        private int _deviceID;
        public int DeviceID
        {
            get { return this._deviceID; }
            set { this._deviceID = value; }
        }
    }
}
