/*
 * Defines the data model of one video analytics event and a small engine that turns such events
 * into pending alerts. The nested classes are plain serializable holders. Their XmlAttribute and
 * XmlElement markings give an XmlSerializer shape in which VCAAnalysisEvent has Event, Object,
 * Rule, Zone and CntlnInfo child elements, each carrying its values as attributes.
 * UDPVCA5RuleEngine.Analysis inspects an event type and an analysis event; on a match it stores a
 * UDPVCA5Event whose description comes from GetEventDescription. The caller then takes that event
 * with Fetch, and only one pending event is held between the two calls.
 */
using System;
using System.Data;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Belikov.GenuineChannels;
using Teldalia.Common.Entities;

namespace Teldalia.Common.VideoSystem.Library.VideoAnalysis
{
    /// <summary>
    /// Container for the nested data types and the static description helper; it has no instance
    /// state of its own.
    /// </summary>
    public class UDPVCA5
    {
        
        #region VCA Data Structure

        /// <summary>
        /// Detected object carried by an event. Every value is written as an XML attribute named
        /// after its property, so renaming a property changes the XML produced and expected.
        /// </summary>
        [Serializable]
        public class VCAObject
        {
            #region Private Members...
            private int _Id;
            private String _Name;
            private int _Speed;
            private int _Height;
            private String _Classification;
            private int _Area;
            private int _Box_X;
            private int _Box_Y;
            private int _Box_W;
            private int _Box_H;
            private String _ColorSignature;
            #endregion Private Members...

            #region Public Accessors...
            [XmlAttribute]
            public int Id
            {
                get
                {
                    return _Id;
                }
                set
                {
                    _Id = value;
                }
            }
            [XmlAttribute]
            public String Name
            {
                get
                {
                    return _Name;
                }
                set
                {
                    _Name = value;
                }
            }
            [XmlAttribute]
            public int Speed
            {
                get
                {
                    return _Speed;
                }
                set
                {
                    _Speed = value;
                }
            }
            [XmlAttribute]
            public int Height
            {
                get
                {
                    return _Height;
                }
                set
                {
                    _Height = value;
                }
            }
            [XmlAttribute]
            public String Classification
            {
                get
                {
                    return _Classification;
                }
                set
                {
                    _Classification = value;
                }
            }
            [XmlAttribute]
            public int Area
            {
                get
                {
                    return _Area;
                }
                set
                {
                    _Area = value;
                }
            }
            [XmlAttribute]
            public int Box_X
            {
                get
                {
                    return _Box_X;
                }
                set
                {
                    _Box_X = value;
                }
            }
            [XmlAttribute]
            public int Box_Y
            {
                get
                {
                    return _Box_Y;
                }
                set
                {
                    _Box_Y = value;
                }
            }
            [XmlAttribute]
            public int Box_W
            {
                get
                {
                    return _Box_W;
                }
                set
                {
                    _Box_W = value;
                }
            }
            [XmlAttribute]
            public int Box_H
            {
                get
                {
                    return _Box_H;
                }
                set
                {
                    _Box_H = value;
                }
            }
            [XmlAttribute]
            public String ColorSignature
            {
                get
                {
                    return _ColorSignature;
                }
                set
                {
                    _ColorSignature = value;
                }
            }
            #endregion

            /// <summary>
            /// Name and ColorSignature start as empty strings, so a newly built object returns ""
            /// rather than null from those two getters until a caller assigns otherwise.
            /// </summary>
            public VCAObject()
            {
                _Name = "";
                _ColorSignature = "";
            }
        }

        /// <summary>
        /// Kind of zone referenced by an event. As an XML attribute an enum value is written by its
        /// member name, such as Detection, not by its number.
        /// </summary>
        public enum VCAZoneType
        {
            None = 0,
            Detection = 1,
            NoneDetection = 2,
        }

        /// <summary>
        /// Shape of a zone. Like the other enums here it travels in XML by member name, so renaming
        /// a member breaks existing documents while changing a numeric value does not.
        /// </summary>
        public enum VCAZoneStyle
        {
            None = 0,
            TripWire = 1,
            Polygon = 2,
            NotDefined = 0x10,
        }

        /// <summary>
        /// Zone in which the event occurred. Its Type and Style default to None, the zero member,
        /// until set.
        /// </summary>
        [Serializable]
        public class VCAZone
        {
            #region Private members...
            private int _Id;
            private String _Name;
            private VCAZoneType _Type;
            private VCAZoneStyle _Style;
            #endregion Private members...

            #region Public accessors...
            [XmlAttribute]
            public int Id
            {
                get
                {
                    return _Id;
                }
                set
                {
                    _Id = value;
                }
            }
            [XmlAttribute]
            public String Name
            {
                get
                {
                    return _Name;
                }
                set
                {
                    _Name = value;
                }
            }
            [XmlAttribute]
            public VCAZoneType Type
            {
                get
                {
                    return _Type;
                }
                set
                {
                    _Type = value;
                }
            }
            [XmlAttribute]
            public VCAZoneStyle Style
            {
                get
                {
                    return _Style;
                }
                set
                {
                    _Style = value;
                }
            }
            #endregion Public accessors...
        }

        /// <summary>
        /// Four integer attributes attached to an event under the CntlnInfo element; all are 0
        /// until set.
        /// </summary>
        [Serializable]
        public class VCACntlnInfo
        {
            #region Private members...
            private int _Id;
            private int _Pos;
            private int _Width;
            private int _Num;
            #endregion Private members...

            #region Public accessors...
            [XmlAttribute]
            public int Id
            {
                get
                {
                    return _Id;
                }
                set
                {
                    _Id = value;
                }
            }
            [XmlAttribute]
            public int Pos
            {
                get
                {
                    return _Pos;
                }
                set
                {
                    _Pos = value;
                }
            }
            [XmlAttribute]
            public int Width
            {
                get
                {
                    return _Width;
                }
                set
                {
                    _Width = value;
                }
            }
            [XmlAttribute]
            public int Num
            {
                get
                {
                    return _Num;
                }
                set
                {
                    _Num = value;
                }
            }
            #endregion Public accessors...
        }

        /// <summary>
        /// Lower and upper speed values of a rule, written as the SpeedLo and SpeedUp attributes of
        /// the Speed element; both are 0 until set.
        /// </summary>
        [Serializable]
        public class VCARuleSpeed
        {
            #region Private Members...
            private int _SpeedLo;
            private int _SpeedUp;
            #endregion Private Members...

            #region Public Accessors...
            [XmlAttribute]
            public int SpeedLo
            {
                get
                {
                    return _SpeedLo;
                }
                set
                {
                    _SpeedLo = value;
                }
            }
            [XmlAttribute]
            public int SpeedUp
            {
                get
                {
                    return _SpeedUp;
                }
                set
                {
                    _SpeedUp = value;
                }
            }
            #endregion
        }
        /// <summary>
        /// Single time threshold of a rule, written as the TimeThreshold attribute of the Timer
        /// element.
        /// </summary>
        [Serializable]
        public class VCARuleTimer
        {
            #region Private Members...
            private int _TimeThreshold;
            #endregion Private Members...

            [XmlAttribute]
            public int TimeThreshold
            {
                get
                {
                    return _TimeThreshold;
                }
                set
                {
                    _TimeThreshold = value;
                }
            }
        }
        /// <summary>
        /// Start and finish angles of a rule, written as attributes of the Direction element.
        /// </summary>
        [Serializable]
        public class VCARuleDirection
        {
            #region Private members...
            private int _StartAngle;
            private int _FinishAngle;
            #endregion Private members...

            #region Public accessors...
            [XmlAttribute]
            public int StartAngle
            {
                get
                {
                    return _StartAngle;
                }
                set
                {
                    _StartAngle = value;
                }
            }
            [XmlAttribute]
            public int FinishAngle
            {
                get
                {
                    return _FinishAngle;
                }
                set
                {
                    _FinishAngle = value;
                }
            }
            #endregion Public accessors...
        }

        /// <summary>
        /// Rule that matched the event; Id and Name are attributes of the Rule element.
        /// </summary>
        [Serializable]
        public class VCARule
        {
            #region Private members...
            private int _Id;
            private String _Name;
            /// <summary>
            /// Field initializers create Speed, Timer and Direction up front, so a new rule already
            /// has all three child objects and callers can read through them without null checks.
            /// </summary>
            private VCARuleSpeed _Speed = new VCARuleSpeed();
            private VCARuleTimer _Timer = new VCARuleTimer();
            private VCARuleDirection _Direction = new VCARuleDirection();
            #endregion Private members...

            #region Public accessors...
            [XmlAttribute]
            public int Id
            {
                get
                {
                    return _Id;
                }
                set
                {
                    _Id = value;
                }
            }
            [XmlAttribute]
            public String Name
            {
                get
                {
                    return _Name;
                }
                set
                {
                    _Name = value;
                }
            }

            /// <summary>
            /// Marked XmlElement, so each sub-object becomes a child element whose own properties
            /// appear as attributes.
            /// </summary>
            [XmlElement]
            public VCARuleSpeed Speed
            {
                get
                {
                    return _Speed;
                }
                set
                {
                    _Speed = value;
                }
            }
            [XmlElement]
            public VCARuleTimer Timer
            {
                get
                {
                    return _Timer;
                }
                set
                {
                    _Timer = value;
                }
            }

            [XmlElement]
            public VCARuleDirection Direction
            {
                get
                {
                    return _Direction;
                }
                set
                {
                    _Direction = value;
                }
            }
            #endregion Public accessors...

            //! Constructor...
            public VCARule()
            {
                // Name starts empty so GetEventDescription returns "" instead of null for a rule
                // whose name was never set.
                _Name = "";
            }
        }

        /// <summary>
        /// Category of an event. Analysis recognises camera tamper through its EventTypeEnum
        /// argument, not through this value.
        /// </summary>
        public enum VCAEventTypeEnum
        {
            Unknown = 0,
            Zone = 1,
            Tamper = 2,
        }

        /// <summary>
        /// Lifecycle state of an event. Analysis raises an alert only for Start and Instant, so
        /// Update, End, Invalid and Unknown produce nothing.
        /// </summary>
        public enum VCAStatusEnum
        {
            Unknown = 0,
            Start = 1,
            Update = 2,
            End = 3,
            Instant = 4,
            Invalid = 5,
        }

        /// <summary>
        /// Identity, category and lifecycle state of an event; of these, Analysis reads only
        /// Status.
        /// </summary>
        [Serializable]
        public class VCAEvent
        {
            #region Private members...
            private int _Id;
            private VCAEventTypeEnum _Type; 
            private VCAStatusEnum _Status;
            #endregion Private members...

            #region Public accessors...
            [XmlAttribute]
            public int Id
            {
                get
                {
                    return _Id;
                }
                set
                {
                    _Id = value;
                }
            }
            [XmlAttribute]
            public VCAEventTypeEnum Type
            {
                get
                {
                    return _Type;
                }
                set
                {
                    _Type = value;
                }
            }
            [XmlAttribute]
            public VCAStatusEnum Status
            {
                get
                {
                    return _Status;
                }
                set
                {
                    _Status = value;
                }
            }
            #endregion
        }

        /// <summary>
        /// Top-level event record combining the event, object, rule, zone and CntlnInfo parts. Each
        /// field is created up front, so a default-constructed instance can be read through every
        /// part without null checks.
        /// </summary>
        [Serializable]
        public class VCAAnalysisEvent
        {
            #region Private members...
            private VCAEvent _Event = new VCAEvent();
            private VCAObject _Object = new VCAObject();
            private VCARule _Rule = new VCARule();
            private VCAZone _Zone = new VCAZone();
            private VCACntlnInfo _CntInInfo = new VCACntlnInfo();
            #endregion Private members...

            #region Public accessors...
            [XmlElement]
            public VCAEvent Event
            {
                get
                {
                    return _Event;
                }
                set
                {
                    _Event = value;
                }
            }
            [XmlElement]
            public VCAObject Object
            {
                get
                {
                    return _Object;
                }
                set
                {
                    _Object = value;
                }
            }
            [XmlElement]
            public VCARule Rule
            {
                get
                {
                    return _Rule;
                }
                set
                {
                    _Rule = value;
                }
            }
            [XmlElement]
            public VCAZone Zone
            {
                get
                {
                    return _Zone;
                }
                set
                {
                    _Zone = value;
                }
            }
            /// <summary>
            /// The XML element takes the property name CntlnInfo, not the backing field's name.
            /// </summary>
            [XmlElement]
            public VCACntlnInfo CntlnInfo
            {
                get
                {
                    return _CntInInfo;
                }
                set
                {
                    _CntInInfo = value;
                }
            }
            #endregion Public accessors...
        }
        #endregion VCA Data Structure

        #region static method...
        /// <summary>
        /// Builds the text stored as an alert description. The result depends only on
        /// eventInfo.Rule.Name, so a rule named "Gate" gives "Gate" whatever the event type.
        /// </summary>
        public static String GetEventDescription(EventTypeEnum eventType, VCAAnalysisEvent eventInfo)
        {
            return eventInfo.Rule.Name;
        }
        #endregion
    }

    #region VCA Analytics Event...

    /// <summary>
    /// Turns incoming analysis events into at most one pending UDPVCA5Event that the caller
    /// collects with Fetch. Each accepted event replaces the pending one, so Fetch must run after a
    /// true result and before the next one for no alert to be lost.
    /// </summary>
    public class UDPVCA5RuleEngine
    {
        /// <summary>
        /// The pending event: null initially and after Fetch, and replaced by every Analysis call
        /// that returns true.
        /// </summary>
        UDPVCA5Event vaEvent;

        /// <summary>
        /// Returns true when it stores a new pending event. A camera tamper type is accepted
        /// without reading eventInfo, so eventInfo may be null in that case. The stored tamper
        /// event gets only its type and no description.
        /// </summary>
        public bool Analysis(int deviceID, EventTypeEnum eventType, UDPVCA5.VCAAnalysisEvent eventInfo)
        {
            if (eventType == EventTypeEnum.VACameraTamper)
            {
                vaEvent = new UDPVCA5Event();
                vaEvent.EventType = eventType;
                return true;
            }

            // For any other type, eventInfo and its Event must be non-null, and only a Start or
            // Instant status is accepted. For example, a Start event for a rule named "Gate"
            // stores an alert with Description "Gate"; the later Update or End calls for the same
            // event return false.
            if (eventInfo.Event.Status == UDPVCA5.VCAStatusEnum.Start | eventInfo.Event.Status == UDPVCA5.VCAStatusEnum.Instant)
            {
                vaEvent = new UDPVCA5Event();
                vaEvent.EventType = eventType;
                vaEvent.Description = UDPVCA5.GetEventDescription(eventType, eventInfo);

                return true;
            }
            // A rejected event leaves any earlier unfetched event in place, so a later Fetch still
            // returns it.
            return false;
        }

        /// <summary>
        /// Hands over the pending event and clears it, so a second call with no accepted Analysis
        /// in between returns null.
        /// </summary>
        public UDPVCA5Event Fetch()
        {
            UDPVCA5Event e = vaEvent;

            // Clearing the field is what keeps one accepted event from being fetched twice.
            vaEvent = null;

            return e;
        }

    }

    /// <summary>
    /// Alert produced by the rule engine. Analysis fills EventType, and Description for every type
    /// except camera tamper; it does not set Action.
    /// </summary>
    public class UDPVCA5Event
    {
        public EventTypeEnum EventType;
        public String Description;
        public AnalysisAction Action;
    }
    #endregion VCA Analytics Event...
}
