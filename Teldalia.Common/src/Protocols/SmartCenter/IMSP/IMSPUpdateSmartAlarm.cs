/*
 * XML message naming a SmartPolice unit and a device by ID, with a free-text comment. The second
 * constructor copies the two IDs out of the entities, so the message holds only numbers and text.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Protocols.SmartCenter.IMSP
{
    /// <summary> GIS에서 MobileServer로 알람 정보 업데이트 </summary>
    [Serializable()]
    [Description("GIS에서 MobileServer로 알람 정보 업데이트, GIS->MoblieServer")]
    [XmlRoot("UpdateSmartAlarm")]
    public class IMSPUpdateSmartAlarm
    {
        /// <summary>
        /// Both IDs start at 0, which a default-built message keeps until they are set.
        /// </summary>
        private int _smartPoliceID = 0;
        private int _deviceID = 0;
        private string _comment;

        public IMSPUpdateSmartAlarm()
        {
        }

        public IMSPUpdateSmartAlarm(SmartPolice smartPolice, Device device, string comment)
        {
            _smartPoliceID = smartPolice.SmartPoliceID;
            _deviceID = device.DeviceID;
            _comment = comment;
        }

        public int SmartPoliceID
        {
            get { return _smartPoliceID; }
            set { _smartPoliceID = value; }
        }

        public int DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }
    }
}
