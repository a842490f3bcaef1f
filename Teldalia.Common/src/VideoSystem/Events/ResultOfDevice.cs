/*
 * Wraps the parameters returned by device commands in typed result objects and hands them to
 * subscribers. Events.NotifyEvent reads the command ID from the command context and maps it onto
 * the CoreServiceDevice command set. It then wraps the returned parameters in the matching
 * ResultOfCommand subclass and raises the event declared for that subclass. Most result classes
 * just pass the parameters to the base constructor. GetSupportedDeviceModelInfo and GetVideoState
 * instead parse indexed parameter names of the form Name[i] into lists while they are being
 * constructed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Teldalia.Common.VideoSystem.Interfaces;
using Teldalia.Common.VideoSystem.Types;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;

namespace Teldalia.Common.VideoSystem.Events
{
    /// <summary>
    /// Has no fields or methods of its own; it only groups the result types, which consumers reach
    /// as ResultOfDevice.X.
    /// </summary>
    public class ResultOfDevice
    {
        #region Nested type: Events

        /// <summary>
        /// Declares one event per dispatched device command, each typed with that command's own
        /// EventHandler delegate. Consumers subscribe on an instance, and NotifyEvent on that same
        /// instance is the only member shown that raises them.
        /// </summary>
        public class Events
        {
            public event ReadDSIFiles.EventHandler OnReadDSIFiles;
            public event AddDSIFile.EventHandler OnAddDSIFile;
            public event CreateSource.EventHandler OnCreateSource;
            public event DeleteSource.EventHandler OnDeleteSource;
            public event StartSource.EventHandler OnStartSource;
            public event StopSource.EventHandler OnStopSource;
            public event CreateDevice.EventHandler OnCreateDevice;
            public event DeleteDevice.EventHandler OnDeleteDevice;
            public event MapDevice.EventHandler OnMapDevice;
            public event IsSourceConnected.EventHandler OnIsSourceConnected;
            public event GetSourceChannelCount.EventHandler OnGetSourceChannelCount;
            public event ControlOutput.EventHandler OnControlOutput;
            public event ControlPanTilt.EventHandler OnControlPanTilt;
            public event SetupMotion.EventHandler OnSetupMotion;
            public event EnableMotion.EventHandler OnEnableMotion;
            public event GetDeviceInfo.EventHandler OnGetDeviceInfo;
            public event GetSourceInfo.EventHandler OnGetSourceInfo;

            /// <summary>
            /// Returns nothing and raises at most one event per call. If no case matches the ID,
            /// nothing happens and no exception is thrown. Handlers run synchronously inside this
            /// call, so an exception thrown by a handler propagates to whoever called NotifyEvent.
            /// Context must be non-null, since its CommandID is read first.
            /// </summary>
            public void NotifyEvent(CommandContext Context, IVideoParameters ResultParameters)
            {
                // Casting an integer to an enum does not check that the value is defined. An ID
                // with no named value, or a named value without a case below (such as any command
                // whose result is GetSupportedDeviceModelInfo or GetVideoState), simply matches
                // nothing.
                switch ((Services.CoreServiceDevice.CommandIDs)Context.CommandID)
                {
                    case Services.CoreServiceDevice.CommandIDs.ReadDSIFiles:
                        {
                            // The same pattern repeats in every case. The wrapper is built first,
                            // so the base constructor runs even when nobody is subscribed. The
                            // event is raised only when at least one handler is attached, because
                            // invoking a null event delegate throws NullReferenceException.
                            var result = new ReadDSIFiles(ResultParameters);
                            if (OnReadDSIFiles != null) OnReadDSIFiles(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.AddDSIFile:
                        {
                            var result = new AddDSIFile(ResultParameters);
                            if (OnAddDSIFile != null) OnAddDSIFile(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.CreateSource:
                        {
                            var result = new CreateSource(ResultParameters);
                            if (OnCreateSource != null) OnCreateSource(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.DeleteSource:
                        {
                            var result = new DeleteSource(ResultParameters);
                            if (OnDeleteSource != null) OnDeleteSource(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.StartSource:
                        {
                            var result = new StartSource(ResultParameters);
                            if (OnStartSource != null) OnStartSource(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.StopSource:
                        {
                            var result = new StopSource(ResultParameters);
                            if (OnStopSource != null) OnStopSource(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.CreateDevice:
                        {
                            var result = new CreateDevice(ResultParameters);
                            if (OnCreateDevice != null) OnCreateDevice(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.DeleteDevice:
                        {
                            var result = new DeleteDevice(ResultParameters);
                            if (OnDeleteDevice != null) OnDeleteDevice(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.MapDevice:
                        {
                            var result = new MapDevice(ResultParameters);
                            if (OnMapDevice != null) OnMapDevice(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.IsSourceConnected:
                        {
                            var result = new IsSourceConnected(ResultParameters);
                            if (OnIsSourceConnected != null) OnIsSourceConnected(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.GetSourceChannelCount:
                        {
                            var result = new GetSourceChannelCount(ResultParameters);
                            if (OnGetSourceChannelCount != null) OnGetSourceChannelCount(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.ControlOutput:
                        {
                            var result = new ControlOutput(ResultParameters);
                            if (OnControlOutput != null) OnControlOutput(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.ControlPanTilt:
                        {
                            var result = new ControlPanTilt(ResultParameters);
                            if (OnControlPanTilt != null) OnControlPanTilt(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.SetupMotion:
                        {
                            var result = new SetupMotion(ResultParameters);
                            if (OnSetupMotion != null) OnSetupMotion(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.EnableMotion:
                        {
                            var result = new EnableMotion(ResultParameters);
                            if (OnEnableMotion != null) OnEnableMotion(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.GetDeviceInfo:
                        {
                            var result = new GetDeviceInfo(ResultParameters);
                            if (OnGetDeviceInfo != null) OnGetDeviceInfo(result);
                        }
                        break;
                    case Services.CoreServiceDevice.CommandIDs.GetSourceInfo:
                        {
                            var result = new GetSourceInfo(ResultParameters);
                            if (OnGetSourceInfo != null) OnGetSourceInfo(result);
                        }
                        break;
                }
            }
        }

        #endregion

        #region Nested type: ReadDSIFiles

        /// <summary>
        /// Adds no data of its own; whatever the reply carries is read through the ResultOfCommand
        /// base from the parameters passed in.
        /// </summary>
        public class ReadDSIFiles : ResultOfCommand
        {
            public ReadDSIFiles(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            /// <summary>
            /// The new modifier hides a member named EventHandler inherited from ResultOfCommand.
            /// This gives subscribers a handler whose argument is already typed as this result, so
            /// they need no cast.
            /// </summary>
            public new delegate void EventHandler(ReadDSIFiles result);

            #endregion
        }

        #endregion

        #region Nested type: AddDSIFile

        public class AddDSIFile : ResultOfCommand
        {
            public AddDSIFile(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(AddDSIFile result);

            #endregion
        }

        #endregion

        #region Nested type: GetSupportedDeviceModelInfo

        /// <summary>
        /// NotifyEvent has no case that builds this type and it declares no EventHandler delegate,
        /// so it is obtained only by constructing it directly from a parameter set.
        /// </summary>
        public class GetSupportedDeviceModelInfo : ResultOfCommand
        {
            /// <summary>
            /// The readonly modifier fixes only the list reference; its contents are filled by the
            /// constructor, with one entry per index found.
            /// </summary>
            public readonly List<SupportDeviceModelInfo> Models = new List<SupportDeviceModelInfo>();

            public GetSupportedDeviceModelInfo(IVideoParameters parameters)
                : base(parameters)
            {
                // GetFields with no arguments returns the public fields, both instance and static,
                // in no guaranteed order. Parameter names must match these field names exactly.
                // The type needs at least one public field, otherwise fields[0] below throws
                // IndexOutOfRangeException.
                FieldInfo[] fields = typeof(SupportDeviceModelInfo).GetFields();
                // The presence of the first listed field at index i decides whether model i
                // exists. For example, if that field is Name and the parameters hold Name[0],
                // Name[1] and Name[3], the loop stops at i = 2 and yields two models; Name[3] is
                // never reached.
                for (int i = 0; parameters.IsContainValue(fields[0].Name + "[" + i + "]"); i++)
                {
                    var info = new SupportDeviceModelInfo();
                    foreach (FieldInfo field in fields)
                    {
                        string paramName = field.Name + "[" + i + "]";
                        // Each field is read under its own indexed name, so all fields of model i
                        // share the same i suffix.
                        object value = parameters.GetValue(paramName);
                        // SetValue does no conversion. A value whose runtime type does not fit the
                        // field throws ArgumentException, and nothing here catches it, so it
                        // escapes from the constructor and no result object is produced.
                        field.SetValue(info, value);
                    }
                    Models.Add(info);
                }
            }
        }

        #endregion

        #region Nested type: CreateSource

        public class CreateSource : ResultOfCommand
        {
            public CreateSource(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(CreateSource result);

            #endregion
        }

        #endregion

        #region Nested type: DeleteSource

        public class DeleteSource : ResultOfCommand
        {
            public DeleteSource(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(DeleteSource result);

            #endregion
        }

        #endregion

        #region Nested type: StartSource

        public class StartSource : ResultOfCommand
        {
            public StartSource(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(StartSource result);

            #endregion
        }

        #endregion

        #region Nested type: StopSource

        public class StopSource : ResultOfCommand
        {
            public StopSource(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(StopSource result);

            #endregion
        }

        #endregion

        #region Nested type: IsSourceConnected

        public class IsSourceConnected : ResultOfCommand
        {
            public IsSourceConnected(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(IsSourceConnected result);

            #endregion
        }

        #endregion

        #region Nested type: GetSourceChannelCount

        public class GetSourceChannelCount : ResultOfCommand
        {
            public GetSourceChannelCount(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(GetSourceChannelCount result);

            #endregion
        }

        #endregion

        #region Nested type: CreateDevice

        public class CreateDevice : ResultOfCommand
        {
            public CreateDevice(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(CreateDevice result);

            #endregion
        }

        #endregion

        #region Nested type: DeleteDevice

        public class DeleteDevice : ResultOfCommand
        {
            public DeleteDevice(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(DeleteDevice result);

            #endregion
        }

        #endregion

        #region Nested type: MapDevice

        public class MapDevice : ResultOfCommand
        {
            public MapDevice(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(MapDevice result);

            #endregion
        }

        #endregion

        #region Nested type: ControlOutput

        public class ControlOutput : ResultOfCommand
        {
            public ControlOutput(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(ControlOutput result);

            #endregion
        }

        #endregion

        #region Nested type: ControlPanTilt

        public class ControlPanTilt : ResultOfCommand
        {
            public ControlPanTilt(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(ControlPanTilt result);

            #endregion
        }

        #endregion

        #region Nested type: SetupMotion

        public class SetupMotion : ResultOfCommand
        {
            public SetupMotion(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(SetupMotion result);

            #endregion
        }

        #endregion

        #region Nested type: EnableMotion

        public class EnableMotion : ResultOfCommand
        {
            public EnableMotion(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(EnableMotion result);

            #endregion
        }

        #endregion

        #region Nested type: GetDeviceInfo

        public class GetDeviceInfo : ResultOfCommand
        {
            public GetDeviceInfo(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(GetDeviceInfo result);

            #endregion
        }

        #endregion

        #region Nested type: GetSourceInfo

        public class GetSourceInfo : ResultOfCommand
        {
            /// <summary>
            /// Field initializers run before the base constructor call. This instance therefore
            /// already exists while ResultOfCommand is constructing, and being readonly, the
            /// reference stays the same for the life of the result.
            /// </summary>
            public readonly SourceInfo SourceInfo = new SourceInfo();

            public GetSourceInfo(IVideoParameters parameters)
                : base(parameters)
            {
            }

            #region Nested type: EventHandler

            public new delegate void EventHandler(GetSourceInfo result);

            #endregion
        }

        #endregion

        /// <summary>
        /// Turns every bracket-indexed parameter into a device ID and state pair. It declares its
        /// own EventHandler delegate, but NotifyEvent has no case that raises it.
        /// </summary>
        public class GetVideoState : ResultOfCommand
        {
            public List<VideoStateItem> VideoState = new List<VideoStateItem>();
            public GetVideoState(IVideoParameters parameters)
                : base(parameters)
            {
                VideoState.Clear(); 

                // Walks the parameters by position rather than looking them up by name. Any
                // parameter whose name contains a bracketed part contributes an entry, whatever
                // its prefix. GetCount is evaluated again on every iteration.
                for (int i = 0; i < parameters.GetCount(); i++)
                {
                    // Each parameter is handled in its own try block, so a failure while reading,
                    // parsing or casting one parameter skips only that one. The list keeps the
                    // order of the parameters that succeeded, and duplicate device IDs are kept as
                    // separate entries.
                    try
                    {
                        string Sname;
                        object value;
                        ParameterTypeIDs type;
                        parameters.GetInformation(i, out Sname, out value, out type);

 
                        // Worked example: for the name State[12], '[' is at 5 and ']' at 8, so
                        // Substring(6, 8 - 5 - 1) returns "12" and DeviceID becomes 12. A name
                        // without '[' is ignored.
                        var iIndex0 = Sname.IndexOf("[", StringComparison.Ordinal);
                        if (iIndex0 >= 0)
                        {
                            // The search for ']' starts at the '[' position, so a ']' earlier in
                            // the name is ignored. For a]b[3], the '[' is found at 3 and the ']'
                            // at 5.
                            var iIndex1 = Sname.IndexOf("]", iIndex0, StringComparison.Ordinal);
                            if (iIndex1 >= 0)
                            {
                                var v = new VideoStateItem();
                                // Convert.ToInt32 parses with the integer number style, so
                                // surrounding spaces and a sign are accepted and "-1" gives -1. An
                                // empty pair of brackets or non-digit text throws FormatException,
                                // and out-of-range digits throw OverflowException. The catch below
                                // absorbs both.
                                v.DeviceID = Convert.ToInt32(Sname.Substring(iIndex0 + 1, iIndex1-iIndex0-1));
                                // An unboxing cast succeeds only when the boxed value is exactly
                                // DeviceStateEnum or exactly its underlying integral type; any
                                // other boxed numeric type throws InvalidCastException. Numbers
                                // with no named enum member are still accepted unchanged.
                                v.DeviceState = (DeviceStateEnum)value;
                                VideoState.Add(v);
                            }
                        }
                    }
                    catch
                    {

                    }

                }


            }

            /// <summary>
            /// Plain mutable pair, one per parameter that parsed and cast successfully; the same
            /// DeviceID can appear more than once.
            /// </summary>
            public class VideoStateItem
            {
                public int DeviceID;
                public DeviceStateEnum DeviceState;
            }

            /// <summary>
            /// Hides the inherited EventHandler member so that handlers receive the result already
            /// typed as GetVideoState, with VideoState filled.
            /// </summary>
            public new delegate void EventHandler(GetVideoState result);

        }
    }
}
