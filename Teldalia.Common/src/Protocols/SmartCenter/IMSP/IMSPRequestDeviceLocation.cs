/*
 * XML request with root RequestDeviceLocation for mobile device locations. It carries a register
 * key, a location mode and a list of integer device IDs.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("RequestDeviceLocation"),
    Description("Mobile <-> MobileServer (Mobile Device 위치 정보 요청.)")]
    public class IMSPRequestDeviceLocation
    {
        private string _mobileRegisterKey;
        private RequestLocationMode _requestLocationMode;
        /// <summary>
        /// Devices has no setter. The list is created here and filled through Add, which is also
        /// how XmlSerializer populates it.
        /// </summary>
        private List<int> _devices = new List<int>();

        public string MobileRegisterKey
        {
            get { return this._mobileRegisterKey; }
            set { this._mobileRegisterKey = value; }
        }

        public RequestLocationMode LocationMode
        {
            get { return this._requestLocationMode; }
            set { this._requestLocationMode = value; }
        }

        public List<int> Devices
        {
            get { return this._devices; }
        }

        public IMSPRequestDeviceLocation()
        { 
            
        }

        /// <summary>
        /// MobileDevice has value 0 and so is the default mode; AllMobileDevice must be set
        /// explicitly.
        /// </summary>
        public enum RequestLocationMode
        { 
            MobileDevice, AllMobileDevice
        }
    }
}
