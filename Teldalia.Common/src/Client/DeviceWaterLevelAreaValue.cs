/*
 * Holds one device's water-level settings: the device ID, an area given by a start and an end
 * Point inside a video frame of VideoWidth by VideoHeight, a minimum and a maximum altitude, and
 * three integer levels. Instances sit in WaterLevelConfiguration's list and are written and read
 * by its XmlSerializer. That serializer relies on the public parameterless constructor and on the
 * public read/write properties.
 */
using System;
using System.Drawing;

namespace Teldalia.Common.Client
{
    public class DeviceWaterLevelAreaValue
    {
        #region field
        private Int32 _deviceID;

        private Point _startAreaPoint;

        private Point _endAreaPoint;

        private Int32 _videoWidth;

        private Int32 _videoHeight;

        private Double _minAltitude;

        private Double _maxAltitude;

        private Int32 _alarmLevel;

        private Int32 _cautionLevel;

        private Int32 _warningLevel;
        #endregion

        #region contructor
        /// <summary>
        /// Leaves every field at its default: the ID, sizes and levels are 0, the altitudes are 0.0
        /// and both points are (0,0). XmlSerializer needs this constructor to rebuild each list
        /// item on load.
        /// </summary>
        public DeviceWaterLevelAreaValue()
        {

        }

        
        #endregion

        #region property
        public Int32 DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }

        public Point StartAreaPoint
        {
            get { return _startAreaPoint; }
            set { _startAreaPoint = value; }
        }

        public Point EndAreaPoint
        {
            get { return _endAreaPoint; }
            set { _endAreaPoint = value; }
        }

        public Int32 VideoWidth
        {
            get { return _videoWidth; }
            set { _videoWidth = value; }
        }

        public Int32 VideoHeight
        {
            get { return _videoHeight; }
            set { _videoHeight = value; }
        }

        public Double MinAltitude
        {
            get { return _minAltitude; }
            set { _minAltitude = value; }
        }

        public Double MaxAltitude
        {
            get { return _maxAltitude; }
            set { _maxAltitude = value; }
        }

        public Int32 AlarmLevel
        {
            get { return _alarmLevel; }
            set { _alarmLevel = value; }
        }

        public Int32 CautionLevel
        {
            get { return _cautionLevel; }
            set { _cautionLevel = value; }
        }

        public Int32 WarningLevel
        {
            get { return _warningLevel; }
            set { _warningLevel = value; }
        }
        #endregion
    }
}
