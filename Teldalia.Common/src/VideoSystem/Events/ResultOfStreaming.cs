using System;
using System.Collections.Generic;
using System.Net;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Services;
using Teldalia.Common.VideoSystem.Types;
using Teldalia.Common.Generic;

namespace Teldalia.Common.VideoSystem.Events
{
    /// <summary>
    /// The result of an streaming command, for asynchronous call
    /// </summary>
    public class ResultOfStreaming
    {
        /// <summary>
        /// The streaming service event handler class
        /// </summary>
        public class Events
        {
            /// <summary>
            /// Occurred when the OpenSession command return
            /// </summary>
            public event OpenSession.EventHandler OnOpenSession;

            /// <summary>
            /// Occurred when the CloseSession command return
            /// </summary>
            public event CloseSession.EventHandler OnCloseSession;
            
            /// <summary>
            /// Occurred when the StartVideo command return
            /// </summary>
            public event StartVideo.EventHandler OnStartVideo;

            /// <summary>
            /// Occurred when the StopVideo command return
            /// </summary>
            public event StopVideo.EventHandler OnStopVideo;

            /// <summary>
            /// Occurred when the StartAudio command return
            /// </summary>
            public event StartAudio.EventHandler OnStartAudio;

            /// <summary>
            /// Occurred when the StopAudio command return
            /// </summary>
            public event StopAudio.EventHandler OnStopAudio;
            
            /// <summary>
            /// Occurred when the SeekTime command return
            /// </summary>
            public event SeekTime.EventHandler OnSeekTime;

            /// <summary>
            /// Occurred when the PlayFWD command return
            /// </summary>
            public event PlayFWD.EventHandler OnPlayFWD;
            
            /// <summary>
            /// Occurred when the PlayBWD command return
            /// </summary>
            public event PlayBWD.EventHandler OnPlayBWD;
            
            /// <summary>
            /// Occurred when the Stop command return
            /// </summary>
            public event Stop.EventHandler OnStop;
            
            /// <summary>
            /// Occurred when the Skip command return
            /// </summary>
            public event Skip.EventHandler OnSkip;

            /// <summary>
            /// Occurred when the SetSpeed command return
            /// </summary>
            public event SetSpeed.EventHandler OnSetSpeed;

            /// <summary>
            /// Occurred when the OpenStream command return
            /// </summary>
            public event OpenStream.EventHandler OnOpenStream;

            /// <summary>
            /// Occurred when the CloseStream command return
            /// </summary>
            public event CloseStream.EventHandler OnCloseStream;
            
            /// <summary>
            /// Notifies the event to delegates
            /// </summary>
            /// <param name="Context">The context of command</param>
            /// <param name="ResultParameters">The result parameters of command</param>
            public void NotifyEvent(CommandContext Context, IVideoParameters ResultParameters)
            {
                // The command ID is cast to the streaming command enum, so this dispatcher only
                // serves streaming contexts. An ID with no matching case falls through the switch,
                // and no result is built and no event is raised.
                switch ((CoreServiceStreaming.CommandIDs)Context.CommandID)
                {
                    // Each case builds its typed result before checking for subscribers. Any
                    // parameter parsing in the constructor therefore runs even when nobody
                    // listens, so a constructor that throws escapes NotifyEvent whether or not a
                    // handler is attached.
                    case CoreServiceStreaming.CommandIDs.OpenSession:
                        {
                            // The braces around each case give every case its own scope for the
                            // local named t, so the same name can be reused in every case.
                            ResultOfStreaming.OpenSession t = new OpenSession(ResultParameters);
                            // The handler is invoked directly after the null check, so an
                            // exception thrown by a subscriber propagates out of NotifyEvent to
                            // its caller.
                            if (OnOpenSession != null) OnOpenSession(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.CloseSession:
                        {
                            ResultOfStreaming.CloseSession t = new CloseSession(ResultParameters);
                            if (OnCloseSession != null) OnCloseSession(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.StartVideo:
                        {
                            ResultOfStreaming.StartVideo t = new StartVideo(ResultParameters);
                            if (OnStartVideo != null) OnStartVideo(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.StopVideo:
                        {
                            ResultOfStreaming.StopVideo t = new StopVideo(ResultParameters);
                            if (OnStopVideo != null) OnStopVideo(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.StartAudio:
                        {
                            ResultOfStreaming.StartAudio t = new StartAudio(ResultParameters);
                            if (OnStartAudio != null) OnStartAudio(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.StopAudio:
                        {
                            ResultOfStreaming.StopAudio t = new StopAudio(ResultParameters);
                            if (OnStopAudio != null) OnStopAudio(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.SeekTime:
                        {
                            ResultOfStreaming.SeekTime t = new SeekTime(ResultParameters);
                            if (OnSeekTime != null) OnSeekTime(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.PlayFWD:
                        {
                            ResultOfStreaming.PlayFWD t = new PlayFWD(ResultParameters);
                            if (OnPlayFWD != null) OnPlayFWD(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.PlayBWD:
                        {
                            ResultOfStreaming.PlayBWD t = new PlayBWD(ResultParameters);
                            if (OnPlayBWD != null) OnPlayBWD(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.Stop:
                        {
                            ResultOfStreaming.Stop t = new Stop(ResultParameters);
                            if (OnStop != null) OnStop(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.Skip:
                        {
                            ResultOfStreaming.Skip t = new Skip(ResultParameters);
                            if (OnSkip != null) OnSkip(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.SetSpeed:
                        {
                            ResultOfStreaming.SetSpeed t = new SetSpeed(ResultParameters);
                            if (OnSetSpeed != null) OnSetSpeed(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.OpenStream:
                        {
                            ResultOfStreaming.OpenStream t = new OpenStream(ResultParameters);
                            if (OnOpenStream != null) OnOpenStream(t);
                        }
                        break;
                    case CoreServiceStreaming.CommandIDs.CloseStream:
                        {
                            ResultOfStreaming.CloseStream t = new CloseStream(ResultParameters);
                            if (OnCloseStream != null) OnCloseStream(t);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// The Open session command result
        /// </summary>
        public class OpenSession : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public OpenSession(IVideoParameters parameters)
                : base(parameters)
            {
                // A missing or unreadable SessionID yields -1, so callers can tell a reply without
                // a session apart from a real ID, provided real IDs are never negative.
                SessionID = SafeParameter.AsInteger(parameters, "SessionID", -1);
            }

            /// <summary>
            /// The session ID
            /// </summary>
            public readonly int SessionID;
            /// <summary>
            /// The open session event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.OpenSession result);
        }

        /// <summary>
        /// The Close session command result
        /// </summary>
        public class CloseSession : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public CloseSession(IVideoParameters parameters)
                : base(parameters)
            {
                // A missing or unreadable SessionID yields -1, the same fallback OpenSession uses.
                SessionID = SafeParameter.AsInteger(parameters, "SessionID", -1);
            }
            /// <summary>
            /// The session ID
            /// </summary>
            public readonly int SessionID;
            /// <summary>
            /// The close session event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.CloseSession result);
        }

        /// <summary>
        /// The Start video stream command result
        /// </summary>
        public class StartVideo : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public StartVideo(IVideoParameters parameters)
                :
                base(parameters)
            {
                // A missing StreamType falls back to 0 and is cast without validation, so any
                // integer the service sends becomes an enum value even if no member is defined for
                // it.
                StreamType = (BasicTypes.StreamConnectionType)SafeParameter.AsInteger(parameters, "StreamType", 0);
                
                string temp;
                int i = 0;
                string ServerIPKey;
                IPAddress address;
                // Indexed keys are probed from ServerIP[0] upward, and the loop stops at the first
                // missing index. With keys [0], [1] and [3], only [0] and [1] are read and [3] is
                // ignored.
                while(true)
                {
                    ServerIPKey = string.Format("ServerIP[{0}]", i);
                    if(parameters.IsContainValue(ServerIPKey))
                    {
                        // An entry that does not parse as an address is skipped but still advances
                        // the index, so one bad entry does not end the scan early.
                        if(IPAddress.TryParse(parameters.GetAsString(ServerIPKey), out address))
                        {
                            ServerAddresses.Add(address);
                        }
                        i++;
                    }
                    else
                    {
                        break;
                    }
                }

                // The single unindexed ServerIP key is used only when no indexed address was
                // collected. When both forms are present, the indexed ones win.
                if (ServerAddresses.Count == 0 && parameters.IsContainValue("ServerIP") && IPAddress.TryParse(parameters.GetAsString("ServerIP"), out address))
                    ServerAddresses.Add(address);

                ServerPort = SafeParameter.AsInteger(parameters, "ServerPort", 0);
                // When parsing fails, TryParse leaves MulticastIP null, so a malformed MulticastIP
                // value gives null rather than the loopback default. The default applies only when
                // the key is absent.
                IPAddress.TryParse(SafeParameter.AsString(parameters, "MulticastIP", "127.0.0.1"), out MulticastIP);
                MulticastPort = SafeParameter.AsInteger(parameters, "MulticastPort", 0);
                // A missing StreamGUID defaults to the empty GUID in braces format, which the Guid
                // constructor accepts. A present but malformed value makes the Guid constructor
                // throw a FormatException out of this constructor.
                temp = SafeParameter.AsString(parameters, "StreamGUID", Guid.Empty.ToString("B"));
                StreamGUID = new Guid(temp);
            }
            /// <summary>
            /// The video stream type parameter 
            /// </summary>
            public readonly BasicTypes.StreamConnectionType StreamType;
            /// <summary>
            /// The list of video server address
            /// </summary>
            public readonly List<IPAddress> ServerAddresses = new List<IPAddress>();
            /// <summary>
            /// The video server IP
            /// </summary>
            public IPAddress ServerIP { get { return ServerAddresses.Count > 0 ? ServerAddresses[0] : IPAddress.Loopback; } }
            /// <summary>
            /// The video server IP port
            /// </summary>
            public readonly int ServerPort;
            /// <summary>
            /// The multicast IP
            /// </summary>
            public readonly IPAddress MulticastIP;
            /// <summary>
            /// The multicast IP port
            /// </summary>
            public readonly int MulticastPort;
            /// <summary>
            /// The Unique identifier code for the video stream
            /// </summary>
            public readonly Guid StreamGUID;
            /// <summary>
            /// The start video event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.StartVideo result);
        }

        /// <summary>
        /// The Stop video stream command result
        /// </summary>
        public class StopVideo : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public StopVideo(IVideoParameters parameters)
                : base(parameters)
            {
            }
            /// <summary>
            /// The stop video event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.StopVideo result);
        }

        /// <summary>
        /// The Start audio stream command result
        /// </summary>
        public class StartAudio : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public StartAudio(IVideoParameters parameters)
                :
                base(parameters)
            {
                // The audio reply uses a single ServerIP key with no indexed list, unlike
                // StartVideo.
                StreamType = (BasicTypes.StreamConnectionType)SafeParameter.AsInteger(parameters, "StreamType", 0);
                // A malformed ServerIP value leaves ServerIP null. The loopback default is used
                // only when the key is missing.
                IPAddress.TryParse(SafeParameter.AsString(parameters, "ServerIP", "127.0.0.1"), out ServerIP);
                ServerPort = SafeParameter.AsInteger(parameters, "ServerPort", 0);
                IPAddress.TryParse(SafeParameter.AsString(parameters, "MulticastIP", "127.0.0.1"), out MulticastIP);
                MulticastPort = SafeParameter.AsInteger(parameters, "MulticastPort", 0);
                // A malformed StreamGUID throws a FormatException from the Guid constructor. Only
                // a missing key falls back to the empty GUID.
                string temp = SafeParameter.AsString(parameters, "StreamGUID", Guid.Empty.ToString("B"));
                StreamGUID = new Guid(temp);
            }
            /// <summary>
            /// The audio stream type parameter 
            /// </summary>
            public readonly BasicTypes.StreamConnectionType StreamType;
            /// <summary>
            /// The audio server IP
            /// </summary>
            public readonly IPAddress ServerIP;
            /// <summary>
            /// The audio server IP port
            /// </summary>
            public readonly int ServerPort;
            /// <summary>
            /// The multicast IP
            /// </summary>
            public readonly IPAddress MulticastIP;
            /// <summary>
            /// The multicast IP port
            /// </summary>
            public readonly int MulticastPort;
            /// <summary>
            /// The Unique identifier code for the audio stream
            /// </summary>
            public readonly Guid StreamGUID;
            /// <summary>
            /// The start audio event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.StartAudio result);
        }

        /// <summary>
        /// The Stop audio stream command result
        /// </summary>
        public class StopAudio : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public StopAudio(IVideoParameters parameters)
                : base(parameters)
            {
            }
            /// <summary>
            /// The stop audio event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.StopAudio result);
        }

        /// <summary>
        /// The SeekTime command result
        /// </summary>
        public class SeekTime : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public SeekTime(IVideoParameters parameters)
                : base(parameters)
            {
            }
            /// <summary>
            /// The seek time event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.SeekTime result);
        }

        /// <summary>
        /// The SeekEvent command result
        /// </summary>
        public class SeekEvent : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public SeekEvent(IVideoParameters parameters)
                : base(parameters)
            {
                // The fields are read in order inside a single try block, so the first missing or
                // malformed value stops the remaining reads. Every field after it keeps its
                // default value (0 or DateTime.MinValue), and the error is only logged.
                try
                {
                    EventTypeID = parameters.GetAsInteger("EventTypeID");
                    EventDeviceID = parameters.GetAsInteger("EventDeviceID");
                    PreFrameCount = parameters.GetAsInteger("PreFrameCount");
                    FrameCount = parameters.GetAsInteger("FrameCount");
                    FromTime = BasicTypes.StringToDateTime(parameters.GetAsString("FromTime"));
                    ToTime = BasicTypes.StringToDateTime(parameters.GetAsString("ToTime"));
                    EventTime = BasicTypes.StringToDateTime(parameters.GetAsString("EventTime"));
                }
                catch (Exception ex)
                {
                    // Parse failures are written to the file log and swallowed, so the object is
                    // still created with partially filled fields.
                    Generic.LogWriter.WriteLogEntry(ex, LogType.File);
                }
            }
            /// <summary>
            /// The seek event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.SeekEvent result);
            /// <summary>
            /// The Event type ID
            /// </summary>
            public readonly int EventTypeID;
            /// <summary>
            /// The Event device ID
            /// </summary>
            public readonly int EventDeviceID;
            /// <summary>
            /// The pre frame count of event
            /// </summary>
            public readonly int PreFrameCount;
            /// <summary>
            /// The post frame count of event
            /// </summary>
            public readonly int FrameCount;
            /// <summary>
            /// The start time of event range
            /// </summary>
            public readonly DateTime FromTime;
            /// <summary>
            /// The end time of the event range
            /// </summary>
            public readonly DateTime ToTime;
            /// <summary>
            /// The event time
            /// </summary>
            public readonly DateTime EventTime;
        }

        /// <summary>
        /// The PlayFWD command result
        /// </summary>
        public class PlayFWD : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public PlayFWD(IVideoParameters parameters)
                : base(parameters)
            {
            }
            /// <summary>
            /// The play forward event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.PlayFWD result);
        }

        /// <summary>
        /// The PlayBWD command result
        /// </summary>
        public class PlayBWD : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public PlayBWD(IVideoParameters parameters)
                : base(parameters)
            {
            }
            /// <summary>
            /// The play backward event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.PlayBWD result);
        }

        /// <summary>
        /// The Stop command result
        /// </summary>
        public class Stop : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public Stop(IVideoParameters parameters)
                : base(parameters)
            {
            }
            /// <summary>
            /// The stop event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.Stop result);
        }

        /// <summary>
        /// The Skip command result
        /// </summary>
        public class Skip : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public Skip(IVideoParameters parameters)
                : base(parameters)
            {
            }
            /// <summary>
            /// The skip event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.Skip result);
        }

        /// <summary>
        /// The SetSpeed command result
        /// </summary>
        public class SetSpeed : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public SetSpeed(IVideoParameters parameters)
                : base(parameters)
            {
            }
            /// <summary>
            /// The set speed event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.SetSpeed result);
        }

        /// <summary>
        /// The OpenStream command result
        /// </summary>
        public class OpenStream : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public OpenStream(IVideoParameters parameters)
                : base(parameters)
            {
            }
            /// <summary>
            /// The OpenStream event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.OpenStream result);
        }

        /// <summary>
        /// The CloseStream command result
        /// </summary>
        public class CloseStream : ResultOfCommand
        {
            /// <summary>
            /// Creates with parameters
            /// </summary>
            /// <param name="parameters">The result parameters</param>
            public CloseStream(IVideoParameters parameters)
                : base(parameters)
            {
            }
            /// <summary>
            /// The CloseStream event handler
            /// </summary>
            public delegate void EventHandler(ResultOfStreaming.CloseStream result);
        }
    }
}
