/*
 * Holds the recording triggers reported for one channel as plain XML-bound flags. Event combines
 * the five trigger flags other than Continuous, so a channel that records on motion alone reports
 * Event true and Continuous false. The health checker copies both values into its recording
 * status.
 */
using System;
using System.Xml.Serialization;

namespace Teldalia.InteropServer.HealthCheck
{
    [Serializable]
    [XmlRoot("RecordMethod")]
    public class DSIRecordMethod
    {
        bool _continuous;
        bool _motion;
        bool _sensor;
        bool _relay;
        bool _pos;
        bool _etcEvent;

        public DSIRecordMethod()
        {
        }

        public bool Continuous
        {
            get { return _continuous; }
            set { _continuous = value; }
        }

        public bool Motion
        {
            get { return _motion; }
            set { _motion = value; }
        }

        public bool Sensor
        {
            get { return _sensor; }
            set { _sensor = value; }
        }

        public bool Relay
        {
            get { return _relay; }
            set { _relay = value; }
        }

        public bool Pos
        {
            get { return _pos; }
            set { _pos = value; }
        }

        public bool EtcEvent
        {
            get { return _etcEvent; }
            set { _etcEvent = value; }
        }

        public bool Event
        {
            get
            {
                // This property is derived and has no setter, so XML deserialization never sets
                // it.
                return Motion || Sensor || Relay || Pos || EtcEvent;
            }
        }
    }
}
