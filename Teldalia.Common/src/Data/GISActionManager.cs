/*
 * Serializable description of one GIS action: a GISActionType plus whichever of map point, map
 * level, altitude, radar radius, device, radar group, safety service, message, remote session,
 * user session and map type that action needs. Each constructor fills one such subset and leaves
 * the rest at their declared defaults, so an unset integer or altitude reads as -1 and an unset
 * message or remote session as an empty string. Every value also has a read-write property, so an
 * instance can still be changed after construction, including after it has been placed in
 * GISActionEventArgs.
 */
using System;

using Teldalia.Common.Client;

namespace Teldalia.Common.Data
{
    [Serializable]
    public class GISActionManager
    {
        string _userSessionID;

        MapPoint _mapPoint;
        GISActionType _gisActionType;

        /// <summary>
        /// Stays -1 unless a constructor taking deviceID or the DeviceID setter assigns it; the
        /// radar group, altitude, map level and safety service fields below share the same -1
        /// default.
        /// </summary>
        int _deviceID = -1;

        int _gisRadarSequenceGroupID = -1;

        double _altitude = -1;

        int _mapLevel = -1;

        /// <summary>
        /// Only the session constructors assign this; otherwise it keeps the enum's default value.
        /// </summary>
        GISClientMapType _mapType;

        int _gisSafetyServiceID = -1;

        /// <summary>
        /// Empty rather than null by default, though the constructors that take a message or remote
        /// session ID store whatever they are given, null included.
        /// </summary>
        string _sendMessage = string.Empty;

        string _remoteClientSessionID = string.Empty;
        /// <summary>
        /// Leaves every field at its default, so GISActionType is the enum's zero value until set.
        /// </summary>
        public GISActionManager()
        {

        }
        /// <summary>
        /// Marks the action as ChangeSession; the map type becomes UnDefine only for a null or
        /// empty session ID, otherwise it keeps its default.
        /// </summary>
        public GISActionManager(string sessionID)
        {
            _userSessionID = sessionID;
            if (string.IsNullOrEmpty(sessionID))
                _mapType = GISClientMapType.UnDefine;
            _gisActionType = GISActionType.ChangeSession;
        }

        public GISActionManager(string sessionID,
            GISClientMapType mapType)
        {
            _userSessionID = sessionID;
            _mapType = mapType;
            _gisActionType = GISActionType.ChangeSession;
        }

        public GISActionManager(MapPoint mapPoint, int mapLevel, double altitude, GISActionType gisActionType)
        {
            _mapPoint = mapPoint;
            _mapLevel = mapLevel;
            _altitude = altitude;
            _gisActionType = gisActionType;
        }

        /// <summary>
        /// Field initializers run before any constructor body, so this 100 applies to every
        /// constructor, including those declared above it; among the constructors only the
        /// five-argument map one replaces it.
        /// </summary>
        int _radarSearchRadius = 100;
        public GISActionManager(MapPoint mapPoint, int mapLevel, double altitude,
            int radarSearchRadius, GISActionType gisActionType)
        {
            _mapPoint = mapPoint;
            _mapLevel = mapLevel;
            _altitude = altitude;
            _radarSearchRadius = radarSearchRadius;
            _gisActionType = gisActionType;
        }


        public GISActionManager(int deviceID, GISActionType gisActionType)
        {
            _deviceID = deviceID;
            _gisActionType = gisActionType;
        }

        public GISActionManager(MapPoint mapPoint, int deviceID, GISActionType gisActionType)
        {
            _mapPoint = mapPoint;
            _deviceID = deviceID;
            _gisActionType = gisActionType;
        }

        public GISActionManager(GISActionType gisActionType)
        {
            _gisActionType = gisActionType;
        }

        /// <summary>
        /// A lone integer is taken as a radar sequence group ID and forces RadarAuto; a device ID
        /// needs the overload that also takes a GISActionType.
        /// </summary>
        public GISActionManager(int gisRadarSequenceGroupID)
        {
            _gisRadarSequenceGroupID = gisRadarSequenceGroupID;
            _gisActionType = GISActionType.RadarAuto;
        }

        /// <summary>
        /// Message form tied to a map point and safety service; the device ID stays -1.
        /// </summary>
        public GISActionManager(GISActionType gisActionType, int gisSafetyServiceID, string sendMessage, string remoteClientSessionID, MapPoint mapPoint)
        {
            _gisActionType = gisActionType;
            _gisSafetyServiceID = gisSafetyServiceID;
            _sendMessage = sendMessage;
            _remoteClientSessionID = remoteClientSessionID;
            _mapPoint = mapPoint;
        }

        /// <summary>
        /// Message form tied to a device; the map point and safety service ID are left unset.
        /// </summary>
        public GISActionManager(GISActionType gisActionType, string sendMessage, string remoteClientSessionID, int deviceID)
        {
            _gisActionType = gisActionType;
            _sendMessage = sendMessage;
            _remoteClientSessionID = remoteClientSessionID;
            _deviceID = deviceID;
        }


        public MapPoint MapPoint
        {
            get { return _mapPoint; }
            set { _mapPoint = value; }
        }

        public GISActionType GISActionType
        {
            get { return _gisActionType; }
            set { _gisActionType = value; }
        }

        public string UserSessionID
        {
            get { return _userSessionID; }
            set { _userSessionID = value; }
        }

        public int DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public int GISRadarSequenceGroupID
        {
            get { return _gisRadarSequenceGroupID; }
            set { _gisRadarSequenceGroupID = value; }
        }
        public double Altitude
        {
            get
            {
                return _altitude;
            }
            set { _altitude = value; }
        }

        public int MapLevel
        {
            get
            {
                return _mapLevel;
            }
            set { _mapLevel = value; }
        }

        public GISClientMapType GISClientMapType
        {
            get
            {
                return _mapType;
            }
            set { _mapType = value; }
        }

        public int GISSafetyServiceID
        {
            get
            {
                return _gisSafetyServiceID;
            }
            set { _gisSafetyServiceID = value; }
        }

        public string SendMessage
        {
            get
            {
                return _sendMessage;
            }
            set { _sendMessage = value; }
        }

        public string RemoteClientSessionID
        {
            get
            {
                return _remoteClientSessionID;
            }
            set { _remoteClientSessionID = value; }
        }

        public int RadarSearchRadius
        {
            get
            {
                return _radarSearchRadius;
            }
            set { _radarSearchRadius = value; }
        }
    }
}
