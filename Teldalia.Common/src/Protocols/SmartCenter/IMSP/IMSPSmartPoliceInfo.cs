/*
 * Holds a mobile register key, the client application type, a latitude/longitude pair and a text
 * address. It is filled only through setters or the XML reader.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Teldalia.Common.Client;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    /// <summary>
    /// SmartPolice 위치 정보를 MobileServer로 전송
    /// </summary>
    [Serializable()]
    [Description("SmartPolice 위치 정보를 MobileServer로 전송, SmartPolice->MoblieServer")]
    [XmlRoot("SmartPoliceInfo")]
    public class IMSPSmartPoliceInfo
    {
        private string _mobileRegisterKey;
        /// <summary>
        /// A default-built message holds the zero value of ClientApplicationType.
        /// </summary>
        private ClientApplicationType _appType;
        /// <summary>
        /// Both coordinates start at 0, so an unset position reads as 0, 0.
        /// </summary>
        private double _latitude;
        private double _longitude;
        private string _locationAddress;

        public IMSPSmartPoliceInfo()
        {
        }

        public string MobileRegisterKey
        {
            get { return _mobileRegisterKey; }
            set { _mobileRegisterKey = value; }
        }

        public ClientApplicationType AppType
        {
            get { return _appType; }
            set { _appType = value; }
        }

        public double Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public double Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public string LocationAddress
        {
            get { return _locationAddress; }
            set { _locationAddress = value; }
        }
    }
}
