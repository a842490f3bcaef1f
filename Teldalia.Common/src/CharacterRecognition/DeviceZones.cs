/*
 * Holds per-device zone settings: DeviceZones is a serializable list of DeviceZone entries, each
 * pairing a device ID with its ZoneInfos collection.
 */
using System;
using System.Collections.Generic;

namespace Teldalia.Common.CharacterRecognition
{
    [Serializable]
    public class DeviceZones : List<DeviceZone>
    {
    }

    [Serializable]
    public class DeviceZone
    {
        private int _deviceID;
        /// <summary>
        /// Starts as an empty collection, so it is non-null unless null is assigned through the
        /// setter.
        /// </summary>
        private ZoneInfos _zoneInfos = new ZoneInfos();

        public int DeviceID
        {
            get 
            {
                return _deviceID;
            }
            set
            {
                _deviceID = value;
            }
        }

        public ZoneInfos ZoneInfos
        {
            get
            {
                return _zoneInfos;
            }
            set
            {
               _zoneInfos = value;
            }
        }
    }
}
