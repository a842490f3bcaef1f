/*
 * Decodes streaming-service notifications, carried as IVideoParameters bags, into typed event
 * objects for playback, sessions, task results, TCP receivers, device connectivity and audio
 * frames. EventIDs fixes the numeric id of each kind. Each nested class reads its keys in its
 * constructor into readonly fields, and most also expose a static Convert that wraps the
 * constructor and an EventHandler delegate typed to the class. The device-level start and stop
 * events carry no data beyond their type. AudioStream differs from the rest: its parameters hold
 * native memory addresses, and it copies the wave format and frame bytes they point to into
 * managed values.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;


namespace Teldalia.Common.VideoSystem.Events
{
    public static class EventOfStreaming
    {
        /// <summary>
        /// The values are not contiguous: they start at 3 and skip 7 to 9, so code that matches on
        /// them must use these explicit numbers, not positions.
        /// </summary>
        public enum EventIDs
        {
            /// <summary>스트리밍 구동된 상채에서 비디오 재생이 시작 보고</summary>
            StartVideo = 3,
            /// <summary>스트리밍 구동된 상채에서 비디오 재생이 종료 보고</summary>
            StopVideo = 4,
            /// <summary>스트리밍 구동된 상채에서 오디오 재생이 시작 보고</summary>
            StartAudio = 5,
            /// <summary>스트리밍 구동된 상채에서 오디오 재생이 종료 보고</summary>
            StopAudio = 6,
            /// <summary>스트리밍 시작됨을 통보</summary>
            StreamingStarted = 10,
            /// <summary>스트리밍 종료됨을 통보</summary>
            StreamingStopped = 11,
            /// <summary>스트리밍에 타임 변경됨을 통보</summary>
            StreamTimeChanged = 12,
            /// <summary>스트리밍 재생에러 발생을 통보</summary>
            StreamPlayError = 13,
            /// <summary>요청된 작업에 대한 처리 결과</summary>
            TaskResult = 14,	// TaskID, WorkIndex, WorkCount, WorkItemGUID
            /// <summary>세션이 열렸음을 보고</summary>
            SessionOpened = 15,	// SessionGUID, StorageServerID, SessionID, IPAddress, Port
            /// <summary>세션이 닫혔음을 보고</summary>
            SessionClosed = 16,	// SessionGUID, StorageServerID, SessionID
            DeviceConnectivity = 17,
            VideoStream = 18,
            AudioStream = 19,    // SessionID, DeviceID, StreamTime, FrameData, FrameSize
            /// <summary>
            /// TcpReceiverStarted and TcpReceiverStopped also expose these two values as EVENT_ID
            /// constants on their classes.
            /// </summary>
            TcpReceiverStarted = 20,    // SessionID, ServerIP, ServerPort, StreamGUID
            TcpReceiverStopped = 21,
            /// <summary>Data arrived on a session (forwarded to the session's clients)</summary>
            SessionDataReceived = 22,
        }

        #region Definitions
        /// <summary>
        /// Takes the parameters but reads none of them; it only gives the four device events a
        /// common base type.
        /// </summary>
        public class BaseDeviceEvent
        {
            public BaseDeviceEvent(IVideoParameters parameters)
            {
            }
        }
        #endregion

        #region Devices
        /// <summary>
        /// StartVideo, StopVideo, StartAudio and StopAudio hold no fields: which class is raised is
        /// the only information they pass on.
        /// </summary>
        public class StartVideo : BaseDeviceEvent
        {
            public StartVideo(IVideoParameters parameters) : base(parameters)
            {
            }

            public static StartVideo Convert(IVideoParameters parameters)
            {
                return new StartVideo(parameters);
            }
            public delegate void EventHandler(StartVideo eventParam);
        }

        public class StopVideo : BaseDeviceEvent
        {
            public StopVideo(IVideoParameters parameters) : base(parameters)
            {
            }
            public static StopVideo Convert(IVideoParameters parameters)
            {
                return new StopVideo(parameters);
            }
            public delegate void EventHandler(StopVideo eventParam);
        }

        public class StartAudio : BaseDeviceEvent
        {
            public StartAudio(IVideoParameters parameters) : base(parameters)
            {
            }

            public static StartAudio Convert(IVideoParameters parameters)
            {
                return new StartAudio(parameters);
            }
            public delegate void EventHandler(StartAudio eventParam);
        }

        public class StopAudio : BaseDeviceEvent
        {
            public StopAudio(IVideoParameters parameters) : base(parameters)
            {
            }

            public static StopAudio Convert(IVideoParameters parameters)
            {
                return new StopAudio(parameters);
            }
            public delegate void EventHandler(StopAudio eventParam);
        }

        #endregion

        /// <summary>
        /// The playback session events from here on stand alone, without a base class, and each
        /// reads SessionID itself.
        /// </summary>
        public class StreamingStarted
        {
            public readonly int SessionID;
            public StreamingStarted(IVideoParameters parameters)
            {
                SessionID = parameters.GetAsInteger("SessionID");
            }

            public static StreamingStarted Convert(IVideoParameters parameters)
            {
                return new StreamingStarted(parameters);
            }
            public delegate void EventHandler(StreamingStarted eventParam);
        }

        public class StreamingStopped
        {
            public readonly int SessionID;
            public readonly BasicTypes.PlayStopReason StopReason;
            public StreamingStopped(IVideoParameters parameters)
            {
                SessionID = parameters.GetAsInteger("SessionID");
                // PlayStopReason passes 0 as the SafeParameter fallback, and the integer is cast
                // to the enum without a range check.
                var reason = SafeParameter.AsInteger(parameters, "PlayStopReason", 0);
                StopReason = (BasicTypes.PlayStopReason)reason;
            }

            public static StreamingStopped Convert(IVideoParameters parameters)
            {
                return new StreamingStopped(parameters);
            }
            public delegate void EventHandler(StreamingStopped eventParam);
        }

        public class StreamPlayError
        {
            public readonly int SessionID;
            public StreamPlayError(IVideoParameters parameters)
            {
                SessionID = parameters.GetAsInteger("SessionID");
            }

            public static StreamPlayError Convert(IVideoParameters parameters)
            {
                return new StreamPlayError(parameters);
            }
            public delegate void EventHandler(StreamPlayError eventParam);
        }

        public class StreamTimeChanged
        {
            public readonly int SessionID;
            public readonly DateTime StreamTime;
            public readonly DateTime ServerTime;
            public readonly DateTimeKind DateTimeKind;
            public readonly int TimeZoneBias;
            public readonly BasicTypes.PlayCommand PlayCommand;
            public StreamTimeChanged(IVideoParameters parameters)
            {
                SessionID = parameters.GetAsInteger("SessionID");
                // StringToDateTime parses the one Time string once. It returns the stream time and
                // fills ServerTime, DateTimeKind and TimeZoneBias through out parameters, which C#
                // allows for readonly fields only inside a constructor.
                string timeText = parameters.GetAsString("Time");
                StreamTime = BasicTypes.StringToDateTime(timeText, out ServerTime, out DateTimeKind, out TimeZoneBias);
                // PlayCommand is narrowed to byte before the enum cast, keeping only the low 8
                // bits: 260 would become 4.
                PlayCommand = (BasicTypes.PlayCommand)((byte)parameters.GetAsInteger("PlayCommand"));
            }

            public static StreamTimeChanged Convert(IVideoParameters parameters)
            {
                return new StreamTimeChanged(parameters);
            }
            public delegate void EventHandler(StreamTimeChanged eventParam);
        }

        public class TcpReceiverStarted
        {
            /// <summary>
            /// Exposes this event's numeric id on the class itself; it equals
            /// EventIDs.TcpReceiverStarted, which is 20.
            /// </summary>
            public const int EVENT_ID = (int)EventIDs.TcpReceiverStarted;
            public readonly int SessionID;
            public readonly string ServerIP;
            public readonly int ServerPort;
            public readonly string StreamGUID;
            public TcpReceiverStarted(IVideoParameters parameters)
            {
                // Only SessionID has a fallback (-1); the address, port and StreamGUID are read
                // directly with GetAsString or GetAsInteger.
                SessionID = SafeParameter.AsInteger(parameters, "SessionID", -1);
                ServerIP = parameters.GetAsString("ServerIP");
                ServerPort = parameters.GetAsInteger("ServerPort");
                // StreamGUID stays a string here rather than being parsed into a Guid, as the
                // session events do.
                StreamGUID = parameters.GetAsString("StreamGUID");
            }

            public static TcpReceiverStarted Convert(IVideoParameters parameters)
            {
                return new TcpReceiverStarted(parameters);
            }
            public delegate void EventHandler(TcpReceiverStarted eventParam);
        }
        public class TcpReceiverStopped
        {
            public const int EVENT_ID = (int)EventIDs.TcpReceiverStopped;
            public readonly int SessionID;
            public readonly string ServerIP;
            public readonly int ServerPort;
            public readonly string StreamID;
            public TcpReceiverStopped(IVideoParameters parameters)
            {
                SessionID = SafeParameter.AsInteger(parameters, "SessionID", -1);
                ServerIP = parameters.GetAsString("ServerIP");
                ServerPort = parameters.GetAsInteger("ServerPort");
                // The stopped event reads its stream identifier from the key StreamID, which
                // differs from the StreamGUID key read when the receiver starts.
                StreamID = parameters.GetAsString("StreamID");
            }

            public static TcpReceiverStopped Convert(IVideoParameters parameters)
            {
                return new TcpReceiverStopped(parameters);
            }
            public delegate void EventHandler(TcpReceiverStopped eventParam);
        }


        #region Task Results
        /// <summary>
        /// Which result fields are filled depends on which keys are present: the result can arrive
        /// as XML text, as a native address with a size, or both.
        /// </summary>
        public class TaskResult
        {
            public readonly int TaskID;
            public readonly BasicTypes.TaskCommandID TaskCommandID;
            public readonly int WorkIndex;
            public readonly int WorkCount;
            public readonly Guid WorkItemGUID;
            public readonly string TaskResultXML;
            public readonly IntPtr TaskResultPtr;
            public readonly int TaskResultSize;
            public TaskResult(IVideoParameters parameters)
            {
                TaskID = parameters.GetAsInteger("TaskID");
                TaskCommandID = (BasicTypes.TaskCommandID)parameters.GetAsInteger("TaskCommandID");
                WorkIndex = parameters.GetAsInteger("WorkIndex");
                WorkCount = parameters.GetAsInteger("WorkCount");
                // WorkItemGUID must be a GUID string, because new Guid throws FormatException for
                // text in any other format.
                WorkItemGUID = new Guid(parameters.GetAsString("WorkItemGUID"));

                // Each optional result key is read only if it is present. An absent key leaves its
                // field at the default: null for TaskResultXML, IntPtr.Zero for the pointer and 0
                // for the size.
                if (parameters.IsContainValue("TaskResult"))
                    TaskResultXML = parameters.GetAsString("TaskResult");
                if (parameters.IsContainValue("TaskResultPtr"))
                    TaskResultPtr = new IntPtr(parameters.GetAsInt64("TaskResultPtr"));
                if (parameters.IsContainValue("TaskResultSize"))
                    TaskResultSize = parameters.GetAsInteger("TaskResultSize");
            }
            public delegate void EventHandler(TaskResult eventParam);
        }
        #endregion

        #region Session Results
        public class SessionOpened
        {
            /// <summary>
            /// Numeric id of this event, 15, kept on the class like the other session events.
            /// </summary>
            public const int EVENT_ID = (int)EventIDs.SessionOpened;
            public readonly Guid SessionGuid;
            public readonly int StorageServerID;
            public readonly int SessionID;
            public readonly int Port;
            /// <summary>
            /// Precondition: ServerAddresses must hold at least one address, since indexing an
            /// empty List&lt;T&gt; throws ArgumentOutOfRangeException.
            /// </summary>
            public System.Net.IPAddress IPAddress { get { return ServerAddresses[0]; } }
            /// <summary>
            /// Initialized at its declaration, so the constructor can add to it directly; readonly
            /// fixes the list reference, not its contents.
            /// </summary>
            public readonly System.Collections.Generic.List<System.Net.IPAddress> ServerAddresses = new System.Collections.Generic.List<IPAddress>();
            public SessionOpened(IVideoParameters parameters)
            {
                SessionGuid = new Guid( SafeParameter.AsString(parameters, "SessionGUID", string.Empty));
                StorageServerID = SafeParameter.AsInteger(parameters, "StorageServerID", 0);
                SessionID = SafeParameter.AsInteger(parameters, "SessionID", 0);
                Port = parameters.GetAsInteger("Port");
                int index = 0;
                string name = string.Format("ServerIP[{0}]", index);
                while(parameters.IsContainValue(name))
                {
                    System.Net.IPAddress serverAddress;
                    if (System.Net.IPAddress.TryParse(parameters.GetAsString(name), out serverAddress))
                    {
                        ServerAddresses.Add(serverAddress);
                    }
                    index++;
                    name = string.Format("ServerIP[{0}]", index);
                }
                System.Net.IPAddress ip;
                // The single IPAddress key is consulted only when no indexed address parsed, so it
                // never adds to a non-empty list; if its value does not parse, the list stays
                // empty.
                if (ServerAddresses.Count == 0 && parameters.IsContainValue("IPAddress"))
                    if (System.Net.IPAddress.TryParse(parameters.GetAsString("IPAddress"), out ip))
                        ServerAddresses.Add(ip);
            }
            public delegate void EventHandler(SessionOpened eventParam);
        }

        public class SessionClosed
        {
            public const int EVENT_ID = (int)EventIDs.SessionClosed;
            public readonly Guid SessionGuid;
            public readonly int StorageServerID;
            public readonly int SessionID;
            public SessionClosed(IVideoParameters parameters)
            {
                SessionGuid = new Guid(SafeParameter.AsString(parameters, "SessionGUID", string.Empty));
                StorageServerID = SafeParameter.AsInteger(parameters, "StorageServerID", 0);
                SessionID = SafeParameter.AsInteger(parameters, "SessionID", 0);
            }
            public delegate void EventHandler(SessionClosed eventParam);
        }

        public class SessionDataReceived
        {
            /// <summary>
            /// Holds only the numeric id, 22; the class has no fields and no constructor that reads
            /// parameters.
            /// </summary>
            public const int EVENT_ID = (int)EventIDs.SessionDataReceived;
        }
        #endregion

        #region connectivity check
        public class DeviceConnectivity
        {
            public readonly Guid SessionGuid;
            public readonly int DeviceID;
            public readonly System.Net.IPAddress MulticastAddress;
            public readonly int MulticastPort;

            public DeviceConnectivity(IVideoParameters parameters)
            {
                // The GUID key here is SessionGuid, with different casing from the SessionGUID key
                // read by SessionOpened and SessionClosed.
                SessionGuid = new Guid(parameters.GetAsString("SessionGuid"));
                DeviceID = parameters.GetAsInteger("DeviceID");
                // IPAddress.Parse throws FormatException for text that is not an address, whereas
                // SessionOpened uses TryParse and skips bad entries.
                MulticastAddress = System.Net.IPAddress.Parse(parameters.GetAsString("MulticastAddress"));
                MulticastPort = parameters.GetAsInteger("MulticastPort");
            }
            public delegate void EventHandler(DeviceConnectivity eventParam);
        }
        #endregion

        #region Stream
        public class VideoStream
        {
            /// <summary>
            /// Has no fields and reads no parameters.
            /// </summary>
            public VideoStream()
            {
            }
        }

        public class AudioStream
        {
            public readonly int SessionID;
            public readonly int DeviceID;
            public readonly DateTime StreamTime;
            public readonly byte[] FrameData;
            public readonly int ChannelNo;

            /// <summary>
            /// If reading the native wave format fails, this field stays at its default with every
            /// member zero, because the failure is only logged.
            /// </summary>
            public readonly PCMWAVEFORMAT wavefmt;

            public AudioStream(IVideoParameters parameters)
            {
                SessionID = parameters.GetAsInteger("SessionID");
                DeviceID = parameters.GetAsInteger("DeviceID");
                // Uses the one-argument StringToDateTime overload, unlike StreamTimeChanged, which
                // also takes the server time, kind and bias.
                StreamTime = BasicTypes.StringToDateTime(parameters.GetAsString("StreamTime"));
                ChannelNo = parameters.GetAsInteger("ChannelNo");
                try
                {
                    // WaveFormat carries a native address as a 64-bit integer.
                    // Marshal.PtrToStructure copies the bytes at that address into a managed
                    // PCMWAVEFORMAT, laid out field by field in declaration order.
                    wavefmt = (PCMWAVEFORMAT)Marshal.PtrToStructure(new IntPtr(parameters.GetAsInt64("WaveFormat")), typeof(PCMWAVEFORMAT));
                }
                catch (Exception aex)
                {
                    // Any exception from the wave-format read is written to the file log and
                    // swallowed, so construction continues to the frame copy.
                    LogWriter.WriteLogEntry(aex, LogType.File);
                }
                // FrameSize sets the managed array length, and Marshal.Copy fills the array from
                // the native FrameData address, so the frame then lives in managed memory apart
                // from the native buffer. A FrameSize of 0 gives an empty array. The copy is
                // outside the try block, so an error from it propagates out of the constructor.
                FrameData = new byte[parameters.GetAsInteger("FrameSize")];
                System.Runtime.InteropServices.Marshal.Copy(
                    new IntPtr(parameters.GetAsInt64("FrameData")),
                    FrameData, 0, FrameData.Length);
            }
        }
        #endregion

        #region WaveForm
        /// <summary>
        /// PCM파일형식을 표현하기 위해 래핑 사용될 모든 PCM 오디오 파일은 이 구조체와 함께 시작한다.
        /// </summary>
        /// <remarks>
        /// PCMWAVEFORMAT 구조체를 참조
        /// 참조: http://msdn.microsoft.com/en-us/library/windows/desktop/dd743830(v=vs.85).aspx
        /// 헤더: Mmreg.h
        /// </remarks>
        public struct PCMWAVEFORMAT
        {
            /// <summary>
            /// // int16 포맷을 지정
            /// 포맷 tag: WAVE_FORMAT_PCM = 1
            /// </summary>
            public ushort wFormatTag;
            /// <summary>채널수</summary>
            public ushort nChannels;
            /// <summary>샘플 비율</summary>
            public uint nSamplesPerSec;
            /// <summary>초당 바이트</summary>
            public uint nAvgBytesPerSec;
            /// <summary>블록의 정렬</summary>
            public ushort nBlockAlign;
            /// <summary>각 샘플의 비트수</summary>
			public ushort wBitsPerSample;
            /// <summary>구조체의 크기</summary>
            public ushort cbSize;
        }
        #endregion
    }
}
