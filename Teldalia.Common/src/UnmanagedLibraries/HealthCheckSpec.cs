/*
 * Holds a health-check configuration shaped for XML serialization: two port numbers and a device
 * list whose items are written as HealthCheckDevice elements. It also has a file name that is
 * excluded from binary serialization. Contains reports whether any listed device matches a given
 * type and model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;

namespace Teldalia.Common.UnmanagedLibraries
{
    [Serializable]
    public class HealthCheckSpec
    {
        /// <summary>
        /// NonSerialized affects only binary serialization; XmlSerializer still writes the public
        /// FileName property.
        /// </summary>
        [NonSerialized]
        private string _fileName = null;
        private int _port;
        private int _setupPort;
        private List<HealthCheckDevice> _devices = new List<HealthCheckDevice>();

        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public int SetupPort
        {
            get { return _setupPort; }
            set { _setupPort = value; }
        }

        [XmlElement("HealthCheckDevice")]
        public List<HealthCheckDevice> Devices
        {
            get { return _devices; }
            set { _devices = value; }
        }


        /// <summary>
        /// Returns at the first matching device, and false for an empty list.
        /// </summary>
        public bool Contains(int dsiType, int dsiModel)
        {
            foreach (HealthCheckDevice item in _devices)
            {
                if (item.Contains(dsiType, dsiModel))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
