/*
 * Turns the named values of an IVideoParameters collection into typed event objects for device,
 * video-source, alarm and stream notifications, all nested in one static container. Each event
 * class copies its data from parameter keys in its constructor. Shared keys such as SourceID or
 * DeviceID are read first by a base class constructor, and then the subclass constructor reads its
 * own keys. Many classes also have a static Convert factory that only calls the constructor, and a
 * nested EventHandler delegate typed to that class, so subscribers receive the concrete event.
 * EventIDs gives the numeric identifiers of the event kinds.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.VideoSystem.Interfaces;

namespace Teldalia.Common.VideoSystem.Events
{
    using Teldalia.Common.VideoSystem.Types;

    /// <summary>
    ///     The container of device events. 
    /// </summary>
    public static class EventOfDevice
    {
        /// <summary>
        /// Base for events tied to a video source. Because base constructors run first, SourceID is
        /// already set before any subclass constructor body reads its own keys.
        /// </summary>
        public class BaseSourceEvent
        {
            private int _sourceID;

            public int SourceID
            {
                get { return _sourceID; }
            }

            /// <summary>
            /// The only key read here is "SourceID". The value is stored once and exposed through a
            /// getter alone, so it cannot change after construction.
            /// </summary>
            public BaseSourceEvent(IVideoParameters parameters)
            {
                _sourceID = parameters.GetAsInteger("SourceID");
            }
        }
        /// <summary>
        /// Base for events tied to one device. It reads only the "DeviceID" key, and the value is
        /// fixed after construction because there is no setter.
        /// </summary>
        public class BaseDeviceEvent
        {
            private int _deviceID;
            public int DeviceID
            {
                get { return _deviceID; }
            }
            public BaseDeviceEvent(IVideoParameters parameters)
            {
                _deviceID = parameters.GetAsInteger("DeviceID");
            }
        }
        /// <summary>
        /// Base for alarm-style device events such as motion, video loss, sensor and relay. It adds
        /// a time stamp and a three-way alarm state to the inherited DeviceID.
        /// </summary>
        public class BaseDeventAlarrmEvent : BaseDeviceEvent
        {
            /// <summary>
            /// Holds Off, On or Unspecific, chosen by the constructor from the optional "State"
            /// key.
            /// </summary>
            private BasicTypes.AlarmState _alarmState;
            public BasicTypes.AlarmState State
            {
                get { return _alarmState; }
            }
            /// <summary>
            /// The initializer runs before the constructor body, so the UTC creation time is kept
            /// whenever no "EventTime" string is supplied. Being readonly still lets the
            /// constructor overwrite it.
            /// </summary>
            public readonly DateTime EventTime = DateTime.UtcNow;

            public BaseDeventAlarrmEvent(IVideoParameters parameters)
                : base(parameters)
            {
                // The third argument, string.Empty, is the value the check below treats as no time
                // given. Parsing happens outside the try block further down, so an exception from
                // StringToDateTime ends construction.
                string strTime = SafeParameter.AsString(parameters, "EventTime", string.Empty);
                if (strTime != string.Empty)
                {
                    EventTime = BasicTypes.StringToDateTime(strTime);
                }

                // Starting at Unspecific means that a State value other than 0 or 1, or an
                // exception while reading it, leaves the state undetermined rather than on or off.
                _alarmState = BasicTypes.AlarmState.Unspecific;
                // The empty catch discards any exception from testing for or reading "State". A
                // malformed value therefore never stops the event from being built; it only leaves
                // the state as it was.
                try
                {
                    if (parameters.IsContainValue("State"))
                    {
                        int state = parameters.GetAsInteger("State");
                        // Worked cases: State 0 gives Off, and 1 gives On. Values such as 2 or -1
                        // match no case and keep Unspecific.
                        switch (state)
                        {
                            case 0:
                                _alarmState = BasicTypes.AlarmState.Off;
                                break;
                            case 1:
                                _alarmState = BasicTypes.AlarmState.On;
                                break;
                        }
                    }
                    else
                    {
                        // by default, the alarm is on
                        _alarmState = BasicTypes.AlarmState.On;
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Base for stream notifications. It reads no keys, so its subclasses carry neither an
        /// identifier nor any payload.
        /// </summary>
        public class BaseStreamEvent
        {
            public BaseStreamEvent(IVideoParameters parameters)
            { }
        }
        /// <summary>
        /// Source event that adds the "SessionID" key. SourceConnected and SourceDisconnected below
        /// have the same shape and differ only in type.
        /// </summary>
        public class SourceConnecting : BaseSourceEvent
        {
            public readonly int SessionID;
            /// <summary>
            /// Each class declares its own EventHandler delegate that takes that class, so a
            /// subscriber gets the concrete event without a cast.
            /// </summary>
            public delegate void EventHandler(SourceConnecting eventParam);
            public SourceConnecting(IVideoParameters parameters)
                : base(parameters)
            {
                SessionID = parameters.AsInteger("SessionID");
            }
            /// <summary>
            /// Convert only calls the constructor. Its signature fits Func&lt;IVideoParameters,
            /// SourceConnecting&gt;, so it can be passed as a method group wherever a factory per
            /// event kind is needed.
            /// </summary>
            public static SourceConnecting Convert(IVideoParameters parameters)
            {
                return new SourceConnecting(parameters);
            }
        }
        public class SourceConnected : BaseSourceEvent
        {
            public readonly int SessionID;
            public delegate void EventHandler(SourceConnected eventParam);
            public SourceConnected(IVideoParameters parameters)
                : base(parameters)
            {
                SessionID = parameters.AsInteger("SessionID");
            }
            public static SourceConnected Convert(IVideoParameters parameters)
            {
                return new SourceConnected(parameters);
            }
        }
        public class SourceDisconnected : BaseSourceEvent
        {
            public readonly int SessionID;
            public delegate void EventHandler(SourceDisconnected eventParam);
            public SourceDisconnected(IVideoParameters parameters)
                : base(parameters)
            {
                SessionID = parameters.AsInteger("SessionID");
            }
            public static SourceDisconnected Convert(IVideoParameters parameters)
            {
                return new SourceDisconnected(parameters);
            }
        }
        public class SourceConnectFail : BaseSourceEvent
        {
            public readonly int SessionID;
            public readonly ReasonCode Reason;
            public readonly string ErrorDescription;
            /// <summary>
            /// The constructor maps received integers straight onto these numbers. Changing any
            /// value would therefore change how an incoming code is read.
            /// </summary>
            public enum ReasonCode
            {
                Undefine = 0,
                ConnectFail = 1,
                ConnectAbort = 2,
                SocketError = 3,
                InvalidUser = 4,
                InvalidPass = 5,
                DriverNotFound = 6,
                NoPermissionCompany = 7,

                // ping error code
                PingFail = 8,
                PingTimeout = 9,
                PingUnreachable = 10,
                PingTTLExceeded = 11
            }
            public delegate void EventHandler(SourceConnectFail eventParam);
            public SourceConnectFail(IVideoParameters parameters)
                : base(parameters)
            {
                SessionID = parameters.AsInteger("SessionID");
                // A plain cast does no range check. A received 12 becomes a ReasonCode with no
                // named member, and ToString prints it as "12".
                Reason = (ReasonCode)parameters.AsInteger("ReasonCode");
                // The text comes from the "Description" key, not from a key named after the field.
                ErrorDescription = parameters.AsString("Description");
            }
            public static SourceConnectFail Convert(IVideoParameters parameters)
            {
                return new SourceConnectFail(parameters);
            }
        }
        /// <summary>
        /// Source event carrying disk number, RAID number and an error code. RecordingRecovered
        /// below reads the same disk and RAID keys but no error code.
        /// </summary>
        public class RecordingLoss : BaseSourceEvent
        {
            public readonly int DiskNo;
            public readonly int RaidNo;
            public readonly int ErrorCode;
            public delegate void EventHandler(RecordingLoss eventParam);
            public RecordingLoss(IVideoParameters parameters)
                : base(parameters)
            {
                DiskNo = parameters.AsInteger("DiskNo");
                RaidNo = parameters.AsInteger("RaidNo");
                ErrorCode = parameters.AsInteger("ErrorCode");
            }
            public static RecordingLoss Convert(IVideoParameters parameters)
            {
                return new RecordingLoss(parameters);
            }
        }
        public class RecordingRecovered : BaseSourceEvent
        {
            public readonly int DiskNo;
            public readonly int RaidNo;
            public delegate void EventHandler(RecordingRecovered eventParam);
            public RecordingRecovered(IVideoParameters parameters)
                : base(parameters)
            {
                DiskNo = parameters.GetAsInteger("DiskNo");
                RaidNo = parameters.GetAsInteger("RaidNo");
            }
            public static RecordingRecovered Convert(IVideoParameters parameters)
            {
                return new RecordingRecovered(parameters);
            }
        }
        /// <summary>
        /// Alarm event that also keeps the "MetaData" string exactly as received; nothing here
        /// parses it.
        /// </summary>
        public class Motion : BaseDeventAlarrmEvent
        {
            public readonly string MetaData;
            public delegate void EventHandler(Motion eventParam);
            public Motion(IVideoParameters parameters)
                : base(parameters)
            {
                MetaData = parameters.AsString("MetaData");
            }
            public static Motion Convert(IVideoParameters parameters)
            {
                return new Motion(parameters);
            }
        }
        /// <summary>
        /// Alarm event with no data beyond the inherited DeviceID, EventTime and State. Relay below
        /// is built the same way.
        /// </summary>
        public class VideoLoss : BaseDeventAlarrmEvent
        {
            public delegate void EventHandler(VideoLoss eventParam);
            public VideoLoss(IVideoParameters parameters)
                : base(parameters)
            { }
            public static VideoLoss Convert(IVideoParameters parameters)
            {
                return new VideoLoss(parameters);
            }
        }
        /// <summary>
        /// Alarm event that stores a second device number, from "RelatedDeviceID", next to the
        /// inherited DeviceID.
        /// </summary>
        public class Sensor : BaseDeventAlarrmEvent
        {
            public readonly int RelatedDeviceID;
            public delegate void EventHandler(Sensor eventParam);
            public Sensor(IVideoParameters parameters)
                : base(parameters)
            {
                RelatedDeviceID = parameters.AsInteger("RelatedDeviceID");
            }
            public static Sensor Convert(IVideoParameters parameters)
            {
                return new Sensor(parameters);
            }
        }
        public class Relay : BaseDeventAlarrmEvent
        {
            public delegate void EventHandler(Relay eventParam);
            public Relay(IVideoParameters parameters)
                : base(parameters)
            { }
            public static Relay Convert(IVideoParameters parameters)
            {
                return new Relay(parameters);
            }
        }
        /// <summary>
        /// Stream event with no fields. DecompressVideoStream and AudioStream below are identical
        /// apart from their type.
        /// </summary>
        public class CompressVideoStream : BaseStreamEvent
        {
            public delegate void EventHandler(CompressVideoStream eventParam);
            public CompressVideoStream(IVideoParameters parameters)
                : base(parameters)
            { }
            public static CompressVideoStream Convert(IVideoParameters parameters)
            {
                return new CompressVideoStream(parameters);
            }
        }
        public class DecompressVideoStream : BaseStreamEvent
        {
            public delegate void EventHandler(DecompressVideoStream eventParam);
            public DecompressVideoStream(IVideoParameters parameters)
                : base(parameters)
            { }
            public static DecompressVideoStream Convert(IVideoParameters parameters)
            {
                return new DecompressVideoStream(parameters);
            }
        }
        public class AudioStream : BaseStreamEvent
        {
            public delegate void EventHandler(AudioStream eventParam);
            public AudioStream(IVideoParameters parameters)
                : base(parameters)
            { }
            public static AudioStream Convert(IVideoParameters parameters)
            {
                return new AudioStream(parameters);
            }
        }
        /// <summary>
        /// Device event whose only data is the inherited DeviceID. VideoStopped, AudioStarted and
        /// AudioStopped below are built the same way.
        /// </summary>
        public class VideoStarted : BaseDeviceEvent
        {
            public delegate void EventHandler(VideoStarted eventParam);
            public VideoStarted(IVideoParameters parameters)
                : base(parameters)
            { }
            public static VideoStarted Convert(IVideoParameters parameters)
            {
                return new VideoStarted(parameters);
            }
        }
        public class VideoStopped : BaseDeviceEvent
        {
            public delegate void EventHandler(VideoStopped eventParam);
            public VideoStopped(IVideoParameters parameters)
                : base(parameters)
            { }
            public static VideoStopped Convert(IVideoParameters parameters)
            {
                return new VideoStopped(parameters);
            }
        }
        public class AudioStarted : BaseDeviceEvent
        {
            public delegate void EventHandler(AudioStarted eventParam);
            public AudioStarted(IVideoParameters parameters)
                : base(parameters)
            { }
            public static AudioStarted Convert(IVideoParameters parameters)
            {
                return new AudioStarted(parameters);
            }
        }
        public class AudioStopped : BaseDeviceEvent
        {
            public delegate void EventHandler(AudioStopped eventParam);
            public AudioStopped(IVideoParameters parameters)
                : base(parameters)
            { }

            public static AudioStopped Convert(IVideoParameters parameters)
            {
                return new AudioStopped(parameters);
            }
        }

        /// <summary>
        /// Device event carrying the "Command" string unchanged.
        /// </summary>
        public class PTZControlled : BaseDeviceEvent
        {
            public readonly string Command;

            public delegate void EventHandler(PTZControlled eventParam);
            public PTZControlled(IVideoParameters parameters)
                : base(parameters)
            {
                Command = parameters.GetAsString("Command");
            }
            public static PTZControlled Convert(IVideoParameters parameters)
            {
                return new PTZControlled(parameters);
            }
        }

        /// <summary>
        /// Device event describing a device's current state, its connect status code, its stream
        /// number and whether it supports PTZ.
        /// </summary>
        public class DeviceStateChange:BaseDeviceEvent    
        {
            public readonly BasicTypes.DeviceStateEnum State;
            public readonly BasicTypes.DeviceConnectFailError StatusCode;
            public readonly int StreamNo;
            public readonly BasicTypes.EnableState SupportPTZ;
            
            public delegate void EventHandler(DeviceStateChange eventParam);
            public DeviceStateChange(IVideoParameters parameters)
                : base(parameters)
            {
                // The state comes from the "DeviceState" key, not "State" as in the alarm events.
                // It is cast without a range check.
                State = (BasicTypes.DeviceStateEnum)parameters.GetAsInteger("DeviceState");
               StatusCode= (BasicTypes.DeviceConnectFailError)parameters.AsInteger("StatusCode");
               StreamNo=parameters.AsInteger("StreamNo", 0);

               // This key carries a "Camera." prefix, unlike the other keys read here. The integer
               // is cast to EnableState without checking it.
               SupportPTZ = (BasicTypes.EnableState)parameters.AsInteger("Camera.SupportPTZ");

            }
            public static DeviceStateChange Convert(IVideoParameters parameters)
            {
                return new DeviceStateChange(parameters);
            }
        }

        /// <summary>
        /// Device event carrying the new name read from "DeviceName".
        /// </summary>
        public class DeviceNameChanged :BaseDeviceEvent
        {
            public readonly string DeviceName;
            public delegate void EventHandler(DeviceNameChanged eventParam);
            public DeviceNameChanged(IVideoParameters parameters)
                : base(parameters)
            {
                DeviceName = parameters.GetAsString("DeviceName");
            }
            public static DeviceNameChanged Convert(IVideoParameters parameters)
            {
                return new DeviceNameChanged(parameters);
            }

        }

        /// <summary>
        /// Not derived from any base event, so it carries only the file name, with no SourceID or
        /// DeviceID. UnloadDSI below is the same.
        /// </summary>
        public class LoadDSI
        {
            public readonly string Filename;
            public delegate void EventHandler(LoadDSI eventParam);
            public LoadDSI(IVideoParameters parameters)
            {
                Filename = parameters.GetAsString("Filename");
            }
            public static LoadDSI Convert(IVideoParameters parameters)
            {
                return new LoadDSI(parameters);
            }
        }
        public class UnloadDSI
        {
            public readonly string Filename;
            public delegate void EventHandler(UnloadDSI eventParam);
            public UnloadDSI(IVideoParameters parameters)
            {
                Filename = parameters.GetAsString("Filename");
            }
            public static UnloadDSI Convert(IVideoParameters parameters)
            {
                return new UnloadDSI(parameters);
            }
        }
        /// <summary>
        /// Device event reporting a codec family together with the picture width and height.
        /// </summary>
        public class CODECChanged :BaseDeviceEvent
        {
            public readonly BasicTypes.CODECFamily CODECFamily;
            public readonly int Width;
            public readonly int Height;
            public delegate void EventHandler(CODECChanged eventParam);
            public CODECChanged(IVideoParameters parameters)
                : base(parameters)
            {
                // In the default unchecked context, the byte cast keeps only the low 8 bits before
                // the enum cast. For example, 257 becomes 1 and 256 becomes 0.
                CODECFamily = (BasicTypes.CODECFamily)((byte)(parameters.GetAsInteger("CodecFamily")));
                Width = parameters.GetAsInteger("Width");
                Height = parameters.GetAsInteger("Height");
            }
            public static CODECChanged Convert(IVideoParameters parameters)
            {
                return new CODECChanged(parameters);
            }
        }

        /// <summary>
        /// General device event whose details depend on EventClass. The constructor fills at most
        /// one of the five detail fields, and every other one stays null.
        /// </summary>
        public class Event:BaseDeviceEvent 
        {
            public readonly EventTypeEnum EventType;
            public readonly EventClassEnum EventClass;
            public enum EventClassEnum
            {
                None = 0,
                Software = 1,
                Hardware = 2,
                UDPVCA = 3,
                LPR=4,
                IVCP=5
            }

            /// <summary>
            /// Only the field matching EventClass is non-null. None, or a class number outside the
            /// enum, leaves all five null, so readers must check EventClass or test for null first.
            /// </summary>
            public readonly UDPVCA VCAClass=null;
            public readonly IVCP IVCPClass = null;
            public readonly Software SoftwareClass=null;
            public readonly Hardware HardwareClass = null;
            public readonly LPREvent LPRClass = null;

            #region Util Methods
            public string EventDescription
            {
                get
                {
                    // Only UDPVCA events get a text, built from EventType and the VCA data.
                    // VCAClass is always assigned when EventClass is UDPVCA, so this dereference
                    // sees a non-null object; every other class returns an empty string.
                    switch (EventClass)
                    {
                        case EventClassEnum.UDPVCA:
                            return Library.VideoAnalysis.UDPVCA5.GetEventDescription(EventType, VCAClass.VCA);
                        default:
                            return "";
                            
                    }

                }
            }
            #endregion
            public Event(IVideoParameters parameters):base(parameters) 
            {
                // Both values are plain casts. Unknown numbers are kept as unnamed enum values,
                // and an unknown class falls through the switch below without creating a detail
                // object.
                EventType = (EventTypeEnum)parameters.GetAsInteger("EventType");
                EventClass = (EventClassEnum)parameters.GetAsInteger("EventClass"); 
                switch (EventClass)
                {
                    case EventClassEnum.UDPVCA:
                        VCAClass = new UDPVCA(parameters);
                        break; 
                    case EventClassEnum.IVCP:
                        IVCPClass = new IVCP(parameters);
                        break;
                    case EventClassEnum.Software:
                        SoftwareClass = new Software(parameters);
                        break;
                    case EventClassEnum.Hardware:
                        HardwareClass = new Hardware(parameters);
                        break;
                    case EventClassEnum.LPR:
                        LPRClass = new LPREvent(parameters);
                        break;
                }
            }

            /// <summary>
            /// Detail for the Software event class. Its fields are public and writable, unlike the
            /// readonly fields of the outer event.
            /// </summary>
            public class Software 
            {
                public bool IsOned;
                public int ConnectedDeviceID;
                public int MotionLevel;

                public Software(IVideoParameters parameters)
                {
                    IsOned = parameters.GetAsBoolean("IsOned");
                    ConnectedDeviceID = parameters.ToInteger("ConnectedDeviceID");
                    MotionLevel=parameters.ToInteger("MotionLevel");
                }
            }
            /// <summary>
            /// Detail for the Hardware event class. It reads the same two keys as Software but no
            /// motion level.
            /// </summary>
            public class Hardware
            {
                public bool IsOned;
                public int ConnectedDeviceID;


                public Hardware(IVideoParameters parameters)
                {
                    IsOned = parameters.GetAsBoolean("IsOned");
                    ConnectedDeviceID =  parameters.ToInteger("ConnectedDeviceID");
                }
            }

            /// <summary>
            /// Detail for the LPR event class, read from keys under the "LPR." prefix.
            /// </summary>
            public class LPREvent 
            {
                public string PlateNumber;
                public Rectangle PlateRectangle;
                public Rectangle CarRectangle;
                public int CarSpeed;
                public int CarHeight;
                public string CarModel;
                public string ZoneName;
                
                /// <summary>
                /// Reads the four edge coordinates under one prefix and converts them to the
                /// origin-and-size form of Rectangle. For example, Left 10, Top 20, Right 50 and
                /// Bottom 80 give X 10, Y 20, Width 40 and Height 60. A Right smaller than Left
                /// yields a negative width as is.
                /// </summary>
                private Rectangle GetRect(IVideoParameters parameters, string paramName)
                {
                    int left = parameters.GetAsInteger(paramName + ".Left");
                    int top = parameters.GetAsInteger(paramName + ".Top");
                    int right = parameters.GetAsInteger(paramName + ".Right");
                    int bottom = parameters.GetAsInteger(paramName + ".Bottom");

                    return new Rectangle(left, top, right - left, bottom - top);
                }
                public byte[] Colors = new byte[10];
                public LPREvent(IVideoParameters parameters)
                {
                    this.PlateNumber = parameters.GetAsString("LPR.PlateNumber");
                    // Each rectangle reads four keys, such as "LPR.PlateRectangle.Left" through
                    // "LPR.PlateRectangle.Bottom".
                    this.PlateRectangle = this.GetRect(parameters, "LPR.PlateRectangle");
                    this.CarRectangle = this.GetRect(parameters, "LPR.CarRectangle");
                    this.CarHeight = parameters.GetAsInteger("LPR.CarHeight");
                    this.CarSpeed = parameters.GetAsInteger("LPR.CarSpeed");
                    string strCarColor=parameters.GetAsString("LPR.CarColor");
                    this.CarModel = parameters.GetAsString("LPR.CarModel");
                    this.ZoneName = parameters.GetAsString("LPR.ZoneName");
                }
            }
            /// <summary>
            /// Detail for the IVCP event class, read from keys under the "IVCP." prefix. Its box is
            /// given as position and size rather than as edges.
            /// </summary>
            public class IVCP
            {
                public readonly int ObjectID;
                public readonly int ObjectType;
                /// <summary>
                /// Rectangle is a struct held in a readonly field. The Location and Size
                /// assignments in the constructor below work only because a constructor may modify
                /// its own readonly fields.
                /// </summary>
                public readonly System.Drawing.Rectangle ObjectBox = new Rectangle();
                public readonly int EventStatus;
                public readonly string ZoneName;

                /// <summary>
                /// Leaves every number at 0, ObjectBox empty and ZoneName null.
                /// </summary>
                public IVCP()
                {
                }
                public IVCP(IVideoParameters parameters)
                {
                    this.ObjectID = parameters.GetAsInteger("IVCP.Object.Id");
                    this.ObjectType = parameters.GetAsInteger("IVCP.Object.Type");
                    this.ObjectBox.Location = new Point(parameters.GetAsInteger("IVCP.Object.Box.X"), parameters.GetAsInteger("IVCP.Object.Box.Y"));
                    this.ObjectBox.Size = new Size(parameters.GetAsInteger("IVCP.Object.Box.W"), parameters.GetAsInteger("IVCP.Object.Box.H"));
                    this.EventStatus = parameters.GetAsInteger("IVCP.Event.Status");
                    this.ZoneName = parameters.GetAsString("IVCP.Zone.Name");
                }
            }
            public class UDPVCA
            {
                /// <summary>
                /// The initializer always creates the analysis object, so VCA never returns null,
                /// even after the parameterless constructor.
                /// </summary>
                private Teldalia.Common.VideoSystem.Library.VideoAnalysis.UDPVCA5.VCAAnalysisEvent _vca = new Teldalia.Common.VideoSystem.Library.VideoAnalysis.UDPVCA5.VCAAnalysisEvent();
                public Teldalia.Common.VideoSystem.Library.VideoAnalysis.UDPVCA5.VCAAnalysisEvent VCA
                {
                    get { return _vca; }
                }
                public UDPVCA()
                {
                }
                public UDPVCA(IVideoParameters parameters)
                {
                    this._vca.Event.Id = parameters.GetAsInteger("VCA.Id");
                    this._vca.Event.Type = (Library.VideoAnalysis.UDPVCA5.VCAEventTypeEnum)parameters.GetAsInteger("VCA.EventType");
                    // Only zone events read the status, object, rule, zone and counting-line keys.
                    // For any other event type, only Id and Type are filled, and everything else
                    // keeps its initial value.
                    if (this._vca.Event.Type == Library.VideoAnalysis.UDPVCA5.VCAEventTypeEnum.Zone)
                    {
                        this._vca.Event.Status = (Library.VideoAnalysis.UDPVCA5.VCAStatusEnum)parameters.GetAsInteger("VCA.Status");
                        this._vca.Object.Id = parameters.GetAsInteger("VCA.Object.Id");
                        this._vca.Object.Height = parameters.GetAsInteger("VCA.Object.Height");
                        this._vca.Object.Speed = parameters.GetAsInteger("VCA.Object.Speed");
                        this._vca.Object.Classification = parameters.GetAsString("VCA.Object.ClassName");
                        this._vca.Object.Area = parameters.GetAsInteger("VCA.Object.Area");
                        this._vca.Object.Box_X = parameters.GetAsInteger("VCA.Object.Box.X");
                        this._vca.Object.Box_Y = parameters.GetAsInteger("VCA.Object.Box.Y");
                        this._vca.Object.Box_W = parameters.GetAsInteger("VCA.Object.Box.W");
                        this._vca.Object.Box_H = parameters.GetAsInteger("VCA.Object.Box.H");
                        this._vca.Object.ColorSignature = parameters.AsString("VCA.Object.ColorSignature");
                        this._vca.Rule.Id = parameters.GetAsInteger("VCA.Rule.Id");
                        this._vca.Rule.Name = parameters.GetAsString("VCA.Rule.Name");
                        this._vca.Rule.Speed.SpeedUp = parameters.AsInteger("VCA.Rule.SpeedUp");
                        this._vca.Rule.Speed.SpeedLo = parameters.AsInteger("VCA.Rule.SpeedLo");
                        this._vca.Rule.Timer.TimeThreshold = parameters.AsInteger("VCA.Rule.TimeThreshold");
                        this._vca.Rule.Direction.StartAngle = parameters.AsInteger("VCA.Rule.StartAngle");
                        this._vca.Rule.Direction.FinishAngle = parameters.AsInteger("VCA.Rule.FinishAngle");
                        this._vca.Zone.Id = parameters.GetAsInteger("VCA.Zone.Id");
                        this._vca.Zone.Name = parameters.GetAsString("VCA.Zone.Name");
                        this._vca.CntlnInfo.Id = parameters.AsInteger("VCA.CntlnInfo.Id");
                        this._vca.CntlnInfo.Pos = parameters.AsInteger("VCA.CntlnInfo.Pos");
                        this._vca.CntlnInfo.Width = parameters.AsInteger("VCA.CntlnInfo.Width");
                        this._vca.CntlnInfo.Num = parameters.AsInteger("VCA.CntlnInfo.Num");
                    }
                }
            }
        }

        public class IVCPCameraInfo
        {
            public readonly int CameraID;
            public readonly string CameraName;
            public readonly bool IsPTZCamera;
            public readonly string IPAddress;

            public IVCPCameraInfo(IVideoParameters parameters, int cameraIndex)
            {
                // Keys are indexed by camera position. Index 2 reads "Camera[2].CameraID",
                // "Camera[2].CameraName", "Camera[2].IsPTZCamera" and "Camera[2].IPAddress".
                string prefix = string.Format("Camera[{0}].", cameraIndex);
                this.CameraID = parameters.GetAsInteger(prefix + "CameraID");
                this.CameraName = parameters.GetAsString(prefix + "CameraName");
                this.IsPTZCamera = parameters.GetAsBoolean(prefix + "IsPTZCamera");
                this.IPAddress = parameters.GetAsString(prefix + "IPAddress");
            }
        }
        public class IVCPSourceConnected : BaseSourceEvent
        {
            /// <summary>
            /// Created by the initializer, so the list is never null after construction, even when
            /// no cameras are read.
            /// </summary>
            public List<IVCPCameraInfo> Cameras = new List<IVCPCameraInfo>();
            public IVCPSourceConnected(IVideoParameters parameters):base(parameters)
            {
                // CameraCount drives the loop. A count of 3 adds cameras 0, 1 and 2 in that order,
                // and a count of 0 or less leaves the list empty.
                int cameraCount = parameters.GetAsInteger("CameraCount");
                for (int i = 0; i < cameraCount; i++)
                {
                    this.Cameras.Add(new IVCPCameraInfo(parameters, i));
                }
            }
        }
        /// <summary>
        /// Carries only the inherited SourceID. IVCPSourceReconnected below is the same.
        /// </summary>
        public class IVCPSourceDisconnected : BaseSourceEvent
        {
            public IVCPSourceDisconnected(IVideoParameters parameters) : base(parameters) { }
        }
        public class IVCPSourceConnectFail : BaseSourceEvent
        {
            public readonly ReasonCode Reason;
            public readonly string ErrorDescription;
            /// <summary>
            /// This enum is separate from SourceConnectFail.ReasonCode, and the same number means
            /// different things. For example, 1 is ConnectFail there but OptionFailed here.
            /// </summary>
            public enum ReasonCode
            {
                Undefine = 0,
                OptionFailed = 1,
                LoginFailed = 2,
                CameraNotFound = 3
            }
            public IVCPSourceConnectFail(IVideoParameters parameters)
                : base(parameters)
            {
                // The reason is read through the SafeParameter helper and cast without a range
                // check, so numbers above 3 stay unnamed.
                this.Reason = (ReasonCode)Types.SafeParameter.AsInteger(parameters, "ReasonCode");
                this.ErrorDescription= Types.SafeParameter.AsString(parameters, "Description");
            }
        }
        public class IVCPSourceReconnected : BaseSourceEvent
        {
            public IVCPSourceReconnected(IVideoParameters parameters) : base(parameters) { }
        }
        public class IVCPChannelSetting:BaseDeviceEvent
        {
            public readonly int SettingMask;
            public readonly int SettingFlag;

            public bool IsAutoPTZ
            {
                // Tests bit 0 of SettingFlag only. For example, 0x05 gives true and 0x04 gives
                // false. SettingMask is not consulted.
                get { return ((this.SettingFlag & 0x01) == 0x01); }
            }

            public IVCPChannelSetting(IVideoParameters parameters)
                : base(parameters)
            {
                this.SettingMask = parameters.GetAsInteger("SettingMask");
                this.SettingFlag = parameters.GetAsInteger("SettingFlag");
            }
        }

        #region EventIDs
        /// <summary>
        /// Values are explicit up to IVCPChannelSetting = 104. The members after it get consecutive
        /// numbers, NotSupport 105 through Out02Alarm 111, so inserting a member among them shifts
        /// the later values. The order does not follow the class order above; for example,
        /// SourceConnecting is 15.
        /// </summary>
        public enum EventIDs
        {
            SourceConnected=0,
            SourceDisconnected=1,
            SourceConnectFail=2,
            Motion=3,
            VideoLoss=4,
            Sensor=5,
            Relay=6,
            CompressVideoStream=7,
            DecompressVideoStream=8,
            AudioStream=9,
            VideoStarted=10,
            VideoStopped=11,
            AudioStarted=12,
            AudioStopped=13,
            PTZControlled=14,
            SourceConnecting=15,
            DeviceStateChange=16,
            LoadDSI=17,
            UnloadDSI=18,
            CODECChanged=19,
            DeviceNameChanged=20,
            RecordingLoss=21,
            RecordingRecovered=22,
            Event=23,
            /// <summary>
            /// The IVCP kinds start at 100, apart from the 0 to 23 range used by the other kinds.
            /// </summary>
            IVCPSourceConnected=100,
            IVCPSourceDisconnected=101,
            IVCPSourceConnectFail=102,
            IVCPSourceReconnected=103,
            IVCPChannelSetting=104,
            // reported by the device services of other engine versions
            NotSupport,
            MotionLost,
            Wiper_Started,
            Wiper_Stopped,
            Lamp_Changed,
            Out01Alarm,
            Out02Alarm
        }
        #endregion
    }
}
