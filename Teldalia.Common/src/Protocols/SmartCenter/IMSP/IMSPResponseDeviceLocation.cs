/*
 * XML response with root ResponseDeviceLocation that holds a get-only list of device locations.
 * Each entry is a device ID, a name and a latitude and longitude pair stored as doubles.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    [Serializable, XmlRoot("ResponseDeviceLocation"),
    Description("Mobile <-> MobileServer (Mobile Device 위치 정보 응답.)")]
    public class IMSPResponseDeviceLocation
    {
        /// <summary>
        /// DeviceLocations has no setter. Senders add entries to this list, and XmlSerializer fills
        /// it the same way when reading.
        /// </summary>
        private List<IMSPDeviceLocation> _deviceLocations = new List<IMSPDeviceLocation>();
        public List<IMSPDeviceLocation> DeviceLocations
        {
            get { return this._deviceLocations; }
        }

        public IMSPResponseDeviceLocation()
        { 
        }
    }

    [Serializable, XmlRoot("DeviceLocation"), Description("Device Location 응답 데이터")]
    public class IMSPDeviceLocation
    {
        private int _deviceID;
        private string _deviceName;
        private double _latitude;
        private double _longitude;

        public IMSPDeviceLocation()
        { 
        }

        /// <summary>
        /// The underscored parameters map straight onto the ID, name and coordinate fields. An
        /// entry built by the parameterless constructor has coordinates 0.0 and 0.0 until they are
        /// set.
        /// </summary>
        public IMSPDeviceLocation(int device_id, string device_name,
            double latitude, double longitude)
        {
            this._deviceID = device_id;
            this._deviceName = device_name;
            this._latitude = latitude;
            this._longitude = longitude;
        }

        public int DeviceID
        {
            get { return this._deviceID; }
            set { this._deviceID = value; }
        }

        public string DeviceName
        {
            get { return this._deviceName; }
            set { this._deviceName = value; }
        }

        public double Latitude
        {
            get { return this._latitude; }
            set { this._latitude = value; }
        }

        public double Longitude
        {
            get { return this._longitude; }
            set { this._longitude = value; }
        }
    }
}
