/*
 * Adapts callbacks from a native streaming and record service into managed packets for one stream
 * session, whose ID is given to the constructor. Instance_OnStream reads frame headers behind raw
 * pointers, drops frames by seek time and speed during forward play, and raises OnPacketReceived
 * with a copied payload. Instance_OnEventFired decodes record-query task results into hourly
 * timeline packets or monthly day-map packets raised through OnTimeLineReceived, with empty
 * packets marking the end. The remaining handlers forward relay changes, captured audio, stop,
 * pause and status events. SeekedTime and SetSpeed are the only state shared between calls; they
 * are set from outside and read on every frame.
 */
using System;
using Teldalia.Common.VideoSystem.Types;
using System.Collections;
using System.Runtime.InteropServices;
using Teldalia.Client.Shared;
using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.VideoSystem.Interfaces;
using static Teldalia.Common.VideoSystem.Types.BasicTypes;
using Teldalia.Common.Data;
using Teldalia.Client.Shared.EventHandlers;
using static Teldalia.Common.VideoSystem.Events.EventOfStreaming;
using Teldalia.InteropServer.InteropService.OpenAPI;
using Teldalia.InteropServer.Services;
using Teldalia.InteropServer.Streams.Data;
using Teldalia.InteropServer.InteropService;
using Teldalia.InteropServer.Interfaces;

namespace Teldalia.InteropServer.Streams
{
    /// <summary>
    /// Handlers in this class receive calls for any session. Instance_OnStream,
    /// Instance_OnEventFired and Instance_OnAudioDataCaptured compare the incoming session or task
    /// ID with StreamSessionID and drop calls that do not match. Instance_DataChanged and the stop,
    /// pause and status handlers make no such check.
    /// </summary>
    public class CoreDataStream : SourceStream
    {
        /// <summary>
        /// Backing field for SeekedTime. DateTime.MinValue is the sentinel that every case of
        /// Instance_OnStream tests before it applies the seek filter, so setting it back to
        /// MinValue turns the filter off again.
        /// </summary>
        private DateTime _seekedTime;
        /// <summary>
        /// Backing field for SetSpeed. Only the value 100 changes behavior, and only for RAWEx
        /// frames during PlayFWD. Any other value lets every frame through.
        /// </summary>
        private int _setSpeed;

        /// <summary>
        /// A new stream starts with no seek time (MinValue turns the seek filter off) and speed 50.
        /// </summary>
        public CoreDataStream(int sessionID, RemoteServiceAdapter remoteServiceAdapter)
        {
            // The session ID set here is the value that every session and task ID filter in this
            // class compares against.
            StreamSessionID = sessionID;
            _seekedTime = DateTime.MinValue;
            _setSpeed = 50;
            // RemoteAdapter.DataStore is the lookup used by Instance_DataChanged and
            // Instance_OnAudioDataCaptured, so it must be reachable before either handler fires.
            RemoteAdapter = remoteServiceAdapter;
        }

        /// <summary>
        /// Splits a packed block of RecordSummaryTimeMap entries into an array. The entry count is
        /// dataSize divided by the struct size, with any remainder dropped. A dataSize of 0, or one
        /// smaller than a single entry, gives an empty array, never null.
        /// </summary>
        private RecordSummaryTimeMap[] GetArrayOfStruct(IntPtr pointerToStruct, uint dataSize)
        {
            // Marshal.SizeOf returns the unmanaged size of the explicit layout. That is 136 bytes:
            // 2 for Year, 2 for Month, 4 for the Day mask and 128 for the 32-entry Hour array.
            int structSize = Marshal.SizeOf(typeof(RecordSummaryTimeMap));
            // The division is integer division. For example, 280 bytes with a 136-byte entry gives
            // 2 entries, and the trailing 8 bytes are ignored.
            int count = Convert.ToInt32(dataSize / structSize);
            // Dividing a uint by an int is done in long, so the quotient is never negative and
            // always fits an int. count is zero only when dataSize is smaller than one entry.
            if (count <= 0)
                return new RecordSummaryTimeMap[0];

            var maps = new RecordSummaryTimeMap[count];
            for (int i = 0; i < count; i++)
            {
                // Entries are read at base + i * structSize, so the native block must be
                // contiguous with no padding between entries.
                IntPtr itemPointer = new IntPtr(pointerToStruct.ToInt64() + (long)i * structSize);
                // PtrToStructure copies each entry, including its Hour array, into a managed
                // struct, so the returned array holds no reference into native memory.
                maps[i] = (RecordSummaryTimeMap)Marshal.PtrToStructure(itemPointer, typeof(RecordSummaryTimeMap));
            }
            return maps;
        }

        /// <summary>
        /// Set on seek. Frames in forward play that are stamped before this time are dropped.
        /// </summary>
        public DateTime SeekedTime
        {
            get { return _seekedTime; }
            set { _seekedTime = value; }
        }

        /// <summary>
        /// A value of 100 makes forward video play send I-frames only.
        /// </summary>
        public int SetSpeed
        {
            get { return _setSpeed; }
            set { _setSpeed = value; }
        }
        /// <summary>
        /// Turns one native frame callback into a StreamPacket. Callbacks for other sessions are
        /// ignored. StreamTime is parsed as yyyyMMddHHmmssfffzzz and converted to UTC. If parsing
        /// fails, dt stays DateTime.MinValue.
        /// </summary>
        public void Instance_OnStream(int ProxyID, int SessionID, int DeviceID, int Width, int Height, string StreamTime, int StreamType, int StreamSize, IntPtr StreamData, PlayCommand PlayCommand)
        {
            // The session filter runs before any parsing or pointer read, so a callback for
            // another session does no marshaling at all.
            if (StreamSessionID != SessionID) return;
            DateTime dt = new DateTime();

            // The format expects year, month, day, hour, minute, second and three millisecond
            // digits, then an offset such as +09:00. With AdjustToUniversal the offset is removed,
            // so 12:00:00.123 at +09:00 becomes 03:00:00.123 UTC.
            var format = @"yyyyMMddHHmmssfffzzz";
            // The bool result is ignored, so a malformed time does not drop the frame. The packet
            // is still built, with dt at MinValue and Millisecond 0.
            DateTime.TryParseExact(StreamTime, format, System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out dt);

            // The video case reads a TRawVideoStream wrapper whose VideoData points to the header.
            // The audio and JPEG cases read the header directly at StreamData. In every case the
            // payload follows the header.
            switch ((StreamType)StreamType)

            {
                // RAWEx is the only case that sets PacketType and IsIFrame from the frame. A
                // StreamType value that matches none of the four cases ends the callback with
                // nothing raised.
                case (Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.RAWEx):

                    #region 비디오유형일 경우

                    //UTSP 비디오 유형일 경우.

                    TRawVideoStream recordRawData = (TRawVideoStream)Marshal.PtrToStructure(StreamData, typeof(TRawVideoStream));
                    // Two reads are needed here. The wrapper supplies StreamNo and EventTypeID,
                    // and the header it points to supplies FrameSize, CODECId, FrameType and
                    // SaveMode.
                    TRawVideoHeader recordRawVideo = (TRawVideoHeader)Marshal.PtrToStructure(recordRawData.VideoData, typeof(TRawVideoHeader));

                    //let the client busy in video streaming processing.
                    //although client sets I-frame mode, the play manager doesn't set to I-frame mode, so this codes arranges the packet I-frame mode before to send.


                    if (PlayCommand == PlayCommand.PlayFWD)
                    {
                        // During forward play after a seek, frames stamped before the seek time
                        // are dropped, so the client resumes exactly at the seek point. This same
                        // check is repeated in the audio and JPEG cases.
                        if (SeekedTime != DateTime.MinValue)
                        {
                            var seektime = SeekedTime;
                            // DateTime.Compare looks only at ticks and ignores Kind, so both
                            // values go through ToLocalTime first. After a successful parse, dt is
                            // UTC because of AdjustToUniversal. A frame stamped exactly at the
                            // seek time compares equal and is kept.
                            if (DateTime.Compare(seektime.ToLocalTime(), dt.ToLocalTime()) > 0)
                                return;
                        }

                        // At speed 100 in forward play, only I-frames pass. The play manager does
                        // not switch to I-frame mode by itself, so the filtering happens here.
                        if (SetSpeed == 100)
                        {
                            // DummyKeyFrame counts as an I-frame both here and in the
                            // classification further down, so every frame that passes this speed
                            // filter is later marked as an I-frame.
                            if (recordRawVideo.FrameType != CODECFrameType.KeyFrame && recordRawVideo.FrameType != CODECFrameType.DummyKeyFrame)
                                return;
                        }
                    }


                    // The offset is the marshaled size of TRawVideoHeader. That struct's layout
                    // must match the native header size exactly, or the copy below starts partway
                    // into the header.
                    int offset = Marshal.SizeOf(typeof(TRawVideoHeader));
                    IntPtr vd = (IntPtr)(recordRawData.VideoData.ToInt64() + offset);


                    // The packet is created with FrameSize, the same byte count that is later
                    // copied into RawData.
                    var stream = new Streams.Data.StreamPacket((int)recordRawVideo.FrameSize);
                    stream.FrameInfo.streamNo = (byte)recordRawData.StreamNo;
                    stream.FrameInfo.frameSize = recordRawVideo.FrameSize;
                    stream.FrameInfo.codecID = recordRawVideo.CODECId;
                    // Only the millisecond part goes into mstime. The whole seconds go into time.
                    stream.FrameInfo.mstime = Convert.ToUInt16(dt.Millisecond);
                    stream.FrameInfo.time = OpenAPIServiceManager.Instance.DateTimetoUint(dt);
                    // Width and Height come from the callback arguments, not the header, and are
                    // narrowed to short.
                    stream.FrameInfo.dataInfo.oVideo.width = (short)Width;
                    stream.FrameInfo.dataInfo.oVideo.height = (short)Height;

                    // StreamNo comes from the wrapper and is also written above into
                    // FrameInfo.streamNo as a byte. The two JPEG cases set StreamNo to 0 instead.
                    stream.DeviceID = DeviceID;
                    stream.StreamNo = recordRawData.StreamNo;

                    // 4x forward play is sent as PreView packets. All other commands send Video.
                    if (PlayCommand == PlayCommand.SkipFWD)
                    {
                        stream.PacketType = PacketType.PreView;
                    }
                    else
                    {
                        stream.PacketType = PacketType.Video;
                    }

                    // Maps the save mode to the client recording-mode byte. Normal is 0xFF,
                    // pre-event 0x01, force 0x04. Any other mode falls back to the event type:
                    // 0x65 gives 0x02, 0x1f5 gives 0x03, and anything else gives 0xFF.
                    switch (recordRawVideo.SaveMode)
                    {
                        // Normal and the unmatched fallback both give 0xFF, so a receiver cannot
                        // tell normal recording apart from an unrecognized event type.
                        case RecordSaveMode.Normal:
                            stream.FrameInfo.currentRecordingMode = 0xFF;
                            break;
                        case RecordSaveMode.PreEvent:
                            stream.FrameInfo.currentRecordingMode = 0x01;
                            break;
                        case RecordSaveMode.Manual:
                            stream.FrameInfo.currentRecordingMode = 0x04;
                            break;                      
                        default:
                            if (recordRawData.EventTypeID == 0x65) //Event101(Motion-0x2d0, Loss-0x12d) 
                            {
                                stream.FrameInfo.currentRecordingMode = 0x02;

                            }
                            else if (recordRawData.EventTypeID == 0x1f5) //Event501(Motion-0x2f2, Loss-0x132)
                            {
                                stream.FrameInfo.currentRecordingMode = 0x03;
                            }
                            else
                            {
                                stream.FrameInfo.currentRecordingMode = 0xFF;
                            }
                            break;
                    }
                    // This uses the same KeyFrame-or-DummyKeyFrame test as the speed filter, and
                    // it sets both FrameInfo.frameType and the packet-level IsIFrame flag from
                    // that one result.
                    if (recordRawVideo.FrameType == CODECFrameType.KeyFrame || recordRawVideo.FrameType == CODECFrameType.DummyKeyFrame)
                    {
                        stream.FrameInfo.frameType = StreamPacket.FrameType.FrameType_I;
                        stream.IsIFrame = true;
                    }
                    else
                    {
                        stream.FrameInfo.frameType = StreamPacket.FrameType.FrameType_P;
                        stream.IsIFrame = false;
                    }



                    // The copy length comes from the header's FrameSize, so the native buffer must
                    // hold at least header size plus FrameSize bytes.
                    Marshal.Copy(vd, stream.RawData, 0, (int)recordRawVideo.FrameSize);
                    // The packet is raised only after RawData is filled, and from here on nothing
                    // in this method holds on to native memory.
                    OnPacketReceived(stream);

                    break;
                #endregion

                #region  오디오일 경우
                // Only the seek filter applies to audio. SetSpeed is not read in this case, so
                // audio keeps flowing at speed 100.
                case (Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.Audio):

                    //RTSP 오디오 유형의 경우.

                    TRawVideoHeader rawData = (TRawVideoHeader)Marshal.PtrToStructure(StreamData, typeof(TRawVideoHeader));

                    if (PlayCommand == PlayCommand.PlayFWD && SeekedTime != DateTime.MinValue)
                    {
                        var seektime = SeekedTime;
                        if (DateTime.Compare(seektime.ToLocalTime(), dt.ToLocalTime()) > 0)
                            return;
                    }

                    int Rtspoffset = Marshal.SizeOf(typeof(TRawVideoHeader));
                    IntPtr RtspVd = (IntPtr)(StreamData.ToInt64() + Rtspoffset);

                    var RtspStream = new Streams.Data.StreamPacket((int)rawData.FrameSize);
                    RtspStream.FrameInfo.channel = 0;
                    RtspStream.FrameInfo.frameSize = rawData.FrameSize;
                    RtspStream.FrameInfo.codecID = rawData.CODECId;
                    RtspStream.FrameInfo.mstime = Convert.ToUInt16(dt.Millisecond);
                    RtspStream.FrameInfo.time = OpenAPIServiceManager.Instance.DateTimetoUint(dt);
                    RtspStream.FrameInfo.dataInfo.oVideo.width = (short)Width;
                    RtspStream.FrameInfo.dataInfo.oVideo.height = (short)Height;


                    RtspStream.DeviceID = DeviceID;

                    // frameType is taken from the header even for audio, using the same KeyFrame
                    // or DummyKeyFrame test as video. Only FrameInfo is set; IsIFrame is not
                    // touched.
                    if (rawData.FrameType == CODECFrameType.KeyFrame || rawData.FrameType == CODECFrameType.DummyKeyFrame)
                    {
                        RtspStream.FrameInfo.frameType = StreamPacket.FrameType.FrameType_I;

                    }
                    else
                    {
                        RtspStream.FrameInfo.frameType = StreamPacket.FrameType.FrameType_P;

                    }

                    // This copies FrameSize bytes starting right after the header at StreamData,
                    // so the native block must span the header size plus FrameSize.
                    Marshal.Copy(RtspVd, RtspStream.RawData, 0, (int)rawData.FrameSize);
                    OnPacketReceived(RtspStream);
                    break;
                #endregion

                #region Normal JPEG 일 경우
                // This follows the same steps as the Audio case: header at StreamData, seek filter
                // only, payload after the header. It also sets StreamNo to 0.
                case (Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.JPEG):

                    //Normal-JPEG

                    TRawVideoHeader normalData = (TRawVideoHeader)Marshal.PtrToStructure(StreamData, typeof(TRawVideoHeader));

                    if (PlayCommand == PlayCommand.PlayFWD && SeekedTime != DateTime.MinValue)
                    {
                        var seektime = SeekedTime;
                        if (DateTime.Compare(seektime.ToLocalTime(), dt.ToLocalTime()) > 0)
                            return;
                    }

                    int JpegOffset = Marshal.SizeOf(typeof(TRawVideoHeader));
                    IntPtr jpegVD = (IntPtr)(StreamData.ToInt64() + JpegOffset);

                    var jpegStream = new Streams.Data.StreamPacket((int)normalData.FrameSize);
                    jpegStream.FrameInfo.channel = 0;
                    jpegStream.FrameInfo.frameSize = normalData.FrameSize;
                    jpegStream.FrameInfo.codecID = normalData.CODECId;
                    jpegStream.FrameInfo.mstime = Convert.ToUInt16(dt.Millisecond);
                    jpegStream.FrameInfo.time = OpenAPIServiceManager.Instance.DateTimetoUint(dt);
                    jpegStream.FrameInfo.dataInfo.oVideo.width = (short)Width;
                    jpegStream.FrameInfo.dataInfo.oVideo.height = (short)Height;


                    jpegStream.DeviceID = DeviceID;
                    jpegStream.StreamNo = 0;

                    if (normalData.FrameType == CODECFrameType.KeyFrame || normalData.FrameType == CODECFrameType.DummyKeyFrame)
                    {
                        jpegStream.FrameInfo.frameType = StreamPacket.FrameType.FrameType_I;

                    }
                    else
                    {
                        jpegStream.FrameInfo.frameType = StreamPacket.FrameType.FrameType_P;

                    }

                    Marshal.Copy(jpegVD, jpegStream.RawData, 0, (int)normalData.FrameSize);
                    OnPacketReceived(jpegStream);
                    break;
                #endregion

                #region Standart JPEG 일 경우
                // Apart from using a nested if for the seek filter, this case matches the JPEG
                // case. The nested form has the same effect as the combined condition used there.
                case (Teldalia.Common.VideoSystem.Types.BasicTypes.StreamType.StandardJPEG):

                    //Standard-JPEG

                    TRawVideoHeader standardData = (TRawVideoHeader)Marshal.PtrToStructure(StreamData, typeof(TRawVideoHeader));

                    if (PlayCommand == PlayCommand.PlayFWD)
                    {
                        if (SeekedTime != DateTime.MinValue)
                        {
                            var seektime = SeekedTime;
                            if (DateTime.Compare(seektime.ToLocalTime(), dt.ToLocalTime()) > 0)
                                return;
                        }
                    }

                    int sdOffset = Marshal.SizeOf(typeof(TRawVideoHeader));
                    IntPtr sdvd = (IntPtr)(StreamData.ToInt64() + sdOffset);

                    var sdStream = new Streams.Data.StreamPacket((int)standardData.FrameSize);
                    sdStream.FrameInfo.channel = 0;
                    sdStream.FrameInfo.frameSize = standardData.FrameSize;
                    sdStream.FrameInfo.codecID = standardData.CODECId;
                    sdStream.FrameInfo.mstime = Convert.ToUInt16(dt.Millisecond);
                    sdStream.FrameInfo.time = OpenAPIServiceManager.Instance.DateTimetoUint(dt);
                    sdStream.FrameInfo.dataInfo.oVideo.width = (short)Width;
                    sdStream.FrameInfo.dataInfo.oVideo.height = (short)Height;


                    sdStream.DeviceID = DeviceID;
                    sdStream.StreamNo = 0;

                    if (standardData.FrameType == CODECFrameType.KeyFrame || standardData.FrameType == CODECFrameType.DummyKeyFrame)
                    {
                        sdStream.FrameInfo.frameType = StreamPacket.FrameType.FrameType_I;

                    }
                    else
                    {
                        sdStream.FrameInfo.frameType = StreamPacket.FrameType.FrameType_P;

                    }

                    // As in the other cases, the copy length comes from FrameSize in the native
                    // header.
                    Marshal.Copy(sdvd, sdStream.RawData, 0, (int)standardData.FrameSize);
                    OnPacketReceived(sdStream);
                    break;
                #endregion
            }
        }

        #region Data Changed 이벤트
        /// <summary>
        /// Reports relay state changes as relay alarm events. Only relays on channel 1 that have a
        /// mapped ServerChannel are reported. The channel is looked up through the parent device
        /// when there is one.
        /// </summary>
        public void Instance_DataChanged(object sender, Type entityType, EntityListChangedEventArgs e)
        {
            // The comparison is by underlying number, so it holds whenever e.EntityType has the
            // same numeric value as EntityType.Relay, whatever enum type e.EntityType uses.
            if ((int)e.EntityType != (int)EntityType.Relay)
                return;

            // A null or empty change set means there is nothing to report. Both conditions are
            // checked before the loop touches Keys.
            if (e.UpdateChanges == null)
                return;


            if (e.UpdateChanges.Count <= 0)
                return;

            // Each key is used as an entity ID for FindEntityByID. Only the keys are read, not the
            // change values.
            foreach (var r in e.UpdateChanges.Keys)
            {
                // A fresh packet is made for each relay, so each raised event carries only that
                // relay's fields.
                var eventData = new EventDataPacket();

                Relay relay = RemoteAdapter.DataStore.FindEntityByID<Relay>(r);
                ServerChannel serverchannel = new ServerChannel();

                // When the relay's device has a parent, the ServerChannel is looked up by the
                // parent's DeviceID instead of the relay's own DeviceID.
                if (relay.Device.ParentDevice == null)
                {
                    serverchannel = RemoteAdapter.DataStore.FindEntity<ServerChannel>("DeviceID", relay.DeviceID);
                }
                else
                {
                    serverchannel = RemoteAdapter.DataStore.FindEntity<ServerChannel>("DeviceID", relay.Device.ParentDevice.DeviceID);
                }
                // This check uses break, not continue, so the first relay that fails it ends the
                // loop and the remaining changed relays in this batch are not reported.
                if (serverchannel == null || relay.ChannelNo != 1)
                    break;

                // Server channel numbers start at 1 and the client channel is zero-based. For
                // example, ChannelNo 3 becomes channel 2.
                eventData.EventAlarmInfo.channel = (byte)(serverchannel.ChannelNo - 1);
                //State Onvf.
                if (relay.IsLocalRelayOn || relay.IsRelayOn)
                    eventData.EventAlarmInfo.onoff = true;
                else
                    eventData.EventAlarmInfo.onoff = false;

                // The timestamp is the moment this handler runs, in UTC, not a time carried by the
                // change event.
                eventData.EventAlarmInfo.eventType = EventDataPacket.enEventType.EVENT_TYPE_RELAY;
                eventData.EventAlarmInfo.time = OpenAPIServiceManager.Instance.DateTimetoUint(DateTime.UtcNow);

                // One event packet is raised for each relay that passes the channel check above.
                EventDataPacketReceived(eventData);
            }
        }
        #endregion

        #region Task Result 이벤트
        /// <summary>
        /// Handles RecordService task results only when the task ID equals this stream's session
        /// ID. GetRecordStatus and GetRecordsTime are processed; all other task commands are
        /// ignored.
        /// </summary>
        public void Instance_OnEventFired(int ProxyID, int ServiceID, int EventID, IVideoParameters InputParameters, IVideoParameters OutputParameters)
        {
            // Only TaskResult events from the streaming service are handled. Any other service or
            // event ID leaves the method without effect.
            if (ServiceID == Teldalia.Common.VideoSystem.Services.CoreServiceStreaming.ServiceID &&
                EventID == (int)Teldalia.Common.VideoSystem.Events.EventOfStreaming.EventIDs.TaskResult)
            {
                // TaskResult is built from InputParameters. OutputParameters is not read by this
                // handler.
                TaskResult result = new TaskResult(InputParameters);

                #region Record Timeline TaskResult

                // The task ID is matched against the session ID, so a task result is taken only by
                // the stream whose session ID has the same number.
                if (result.TaskID == this.StreamSessionID)
                {
                    // QueryRecordSummary decodes a one-hour detail block at one of six
                    // resolutions. QueryRecordDetail decodes monthly day maps. Both send their
                    // packets through OnTimeLineReceived.
                    switch (result.TaskCommandID)
                    {
                        case TaskCommandID.QueryRecordSummary:
                            // WorkIndex equal to WorkCount, or a null result pointer, means there
                            // is no data left. The empty PER_SECOND packet is sent only when
                            // WorkIndex is 0, so a query that found nothing still gets one
                            // terminating packet.
                            if ((result.WorkCount == result.WorkIndex || result.TaskResultPtr == IntPtr.Zero))
                            {
                                // For example, WorkCount 0 and WorkIndex 0 give one empty
                                // PER_SECOND packet with DeviceID 0. WorkCount 3 and WorkIndex 3
                                // give nothing, because the item at index 2 already sent the
                                // terminator.
                                if (result.WorkIndex == 0)
                                {
                                    var RecordInfo = new Streams.Data.RecordDataPacket(0);
                                    RecordInfo.DeviceID = 0;
                                    RecordInfo.RecordStatusInfo.dataSize = 0;
                                    RecordInfo.RecordStatusInfo.startTime = 0;
                                    RecordInfo.RecordStatusInfo.endTime = 0;
                                    RecordInfo.RecordStatusInfo.timeResolution = Streams.Data.RecordDataPacket.enTimeResolution.PER_SECOND;
                                    OnTimeLineReceived(RecordInfo);
                                }
                                break;
                            }

                            if (result.TaskResultPtr == IntPtr.Zero)
                                break;

                            // The header is read by value. DeviceID, StartOfTime, EndOfTime and
                            // TimeResolution are the fields used below.
                            RecordDetailTaskData task = (RecordDetailTaskData)Marshal.PtrToStructure(result.TaskResultPtr, typeof(RecordDetailTaskData));

                            // The detail array starts right after the header, at offset
                            // Marshal.SizeOf(RecordDetailTaskData). The resolution read from the
                            // header decides how many slots are read there.
                            IntPtr pointer = new IntPtr(result.TaskResultPtr.ToInt64() + Marshal.SizeOf(task));

                            Byte[] bTemp = null;

                            // The parsed start and end are used only for the packet's startTime
                            // and endTime further down.
                            DateTime dtStarttime = BasicTypes.StringToDateTime(task.StartOfTime);
                            DateTime dtEndTime = BasicTypes.StringToDateTime(task.EndOfTime);

                            // Every resolution maps slots the same way. A slot with no frames
                            // becomes 0. Otherwise the first matching save flag wins, in this
                            // order: Force 0x80, Normal 0x04, Post 0x03, the 0x04/0x08 group 0x05,
                            // Schedule 0x06, Preevent 0x01, Emergency 0x02. Reordering the checks
                            // changes what clients see when several flags are set.
                            switch (task.TimeResolution)
                            {
                                // Worked example that holds for every resolution: SaveType 0x22
                                // has both the Force and Normal bits, and Force is tested first,
                                // so the slot becomes 0x80. SaveType 0x8002 becomes 0x04, because
                                // Normal is tested before Preevent.
                                case TimeResolution.PerSecond:

                                    // Marshaling the fixed array copies all 3600 slots in one
                                    // call, so the native block after the header must hold every
                                    // one of them.
                                    RecordDetailTaskDataSecond secondTask = (RecordDetailTaskDataSecond)Marshal.PtrToStructure(pointer, typeof(RecordDetailTaskDataSecond));

                                    // The method returns here without sending anything. A client
                                    // then gets no packet for this work item and no end marker.
                                    if (secondTask.Data.Length <= 0)
                                        return;



                                    // One output byte per slot. A per-second result therefore
                                    // produces 3600 bytes, and the packet below has dataSize 3600.
                                    bTemp = new Byte[secondTask.Data.Length];
                                    for (int i = 0; i < secondTask.Data.Length; i++)
                                    {
                                        // FrameCount is a byte in this slot type, so the <= 0 test
                                        // is true only for zero.
                                        if (secondTask.Data[i].FrameCount <= 0)
                                        {
                                            bTemp[i] = 0;
                                        }
                                        else
                                        {
                                            // A slot that has frames but matches none of the
                                            // listed flags stays 0, the same as an empty slot.
                                            bTemp[i] = 0;
                                            // Casting the masked value to RecordSaveMaks and
                                            // passing it to Convert.ToBoolean gives true for any
                                            // nonzero result, so each test means that bit is set
                                            // in SaveType.
                                            if (Convert.ToBoolean((RecordSaveMaks)((int)secondTask.Data[i].SaveType & 0x00020)))//Force
                                            {
                                                bTemp[i] = 0x80;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)secondTask.Data[i].SaveType & 0x00002)))//Normal
                                            {
                                                bTemp[i] = 0x04;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)secondTask.Data[i].SaveType & 0x00080)))//Post
                                            {
                                                bTemp[i] = 0x03;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)secondTask.Data[i].SaveType & 0x00004)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)secondTask.Data[i].SaveType & 0x00008)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)secondTask.Data[i].SaveType & 0x00008)))
                                            {
                                                bTemp[i] = 0x05;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)secondTask.Data[i].SaveType & 0x00040)))//Schedule
                                            {
                                                bTemp[i] = 0x06;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)secondTask.Data[i].SaveType & 0x08000)))//Preevent
                                            {
                                                bTemp[i] = 0x01;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)secondTask.Data[i].SaveType & 0x00001)))//Emergency
                                            {
                                                bTemp[i] = 0x02;
                                            }
                                        }

                                    }
                                    break;
                                // Same mapping as the per-second case, applied to 360 DWord slots,
                                // so bTemp ends up 360 bytes long.
                                case TimeResolution.Per10Second:
                                    RecordDetailTaskData10Seconds tenSecondTask = (RecordDetailTaskData10Seconds)Marshal.PtrToStructure(pointer, typeof(RecordDetailTaskData10Seconds));

                                    if (tenSecondTask.Data.Length <= 0)
                                        return;

                                    bTemp = new Byte[tenSecondTask.Data.Length];
                                    for (int i = 0; i < tenSecondTask.Data.Length; i++)
                                    {
                                        // FrameCount is a uint in the DWord slot, so the <= 0 test
                                        // is true only for zero.
                                        if (tenSecondTask.Data[i].FrameCount <= 0)
                                        {
                                            bTemp[i] = 0;
                                        }
                                        else
                                        {
                                            bTemp[i] = 0;
                                            if (Convert.ToBoolean((RecordSaveMaks)((int)tenSecondTask.Data[i].SaveType & 0x00020)))//Force
                                            {
                                                bTemp[i] = 0x80;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenSecondTask.Data[i].SaveType & 0x00002)))//Normal
                                            {
                                                bTemp[i] = 0x04;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenSecondTask.Data[i].SaveType & 0x00080)))//Post
                                            {
                                                bTemp[i] = 0x03;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenSecondTask.Data[i].SaveType & 0x00004)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)tenSecondTask.Data[i].SaveType & 0x00008)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)tenSecondTask.Data[i].SaveType & 0x00008)))
                                            {
                                                bTemp[i] = 0x05;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenSecondTask.Data[i].SaveType & 0x00040)))//Schedule
                                            {
                                                bTemp[i] = 0x06;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenSecondTask.Data[i].SaveType & 0x08000)))//Preevent
                                            {
                                                bTemp[i] = 0x01;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenSecondTask.Data[i].SaveType & 0x00001)))//Emergency
                                            {
                                                bTemp[i] = 0x02;
                                            }
                                        }

                                    }
                                    break;
                                // 60 DWord slots, giving one output byte per minute of the hour.
                                case TimeResolution.PerMinute:

                                    RecordDetailTaskDataMinute minTask = (RecordDetailTaskDataMinute)Marshal.PtrToStructure(pointer, typeof(RecordDetailTaskDataMinute));

                                    if (minTask.Data.Length <= 0)
                                        return;

                                    bTemp = new Byte[minTask.Data.Length];
                                    for (int i = 0; i < minTask.Data.Length; i++)
                                    {
                                        if (minTask.Data[i].FrameCount <= 0)
                                        {
                                            bTemp[i] = 0;
                                        }
                                        else
                                        {
                                            bTemp[i] = 0;
                                            if (Convert.ToBoolean((RecordSaveMaks)((int)minTask.Data[i].SaveType & 0x00020)))//Force
                                            {
                                                bTemp[i] = 0x80;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)minTask.Data[i].SaveType & 0x00002)))//Normal
                                            {
                                                bTemp[i] = 0x04;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)minTask.Data[i].SaveType & 0x00080)))//Post
                                            {
                                                bTemp[i] = 0x03;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)minTask.Data[i].SaveType & 0x00004)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)minTask.Data[i].SaveType & 0x00008)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)minTask.Data[i].SaveType & 0x00008)))
                                            {
                                                bTemp[i] = 0x05;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)minTask.Data[i].SaveType & 0x00040)))//Schedule
                                            {
                                                bTemp[i] = 0x06;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)minTask.Data[i].SaveType & 0x08000)))//Preevent
                                            {
                                                bTemp[i] = 0x01;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)minTask.Data[i].SaveType & 0x00001)))//Emergency
                                            {
                                                bTemp[i] = 0x02;
                                            }
                                        }

                                    }
                                    break;
                                // 6 DWord slots, giving one output byte per ten minutes.
                                case TimeResolution.Per10Minute:
                                    RecordDetailTaskData10Minutes tenMinTask = (RecordDetailTaskData10Minutes)Marshal.PtrToStructure(pointer, typeof(RecordDetailTaskData10Minutes));

                                    if (tenMinTask.Data.Length <= 0)
                                        return;

                                    bTemp = new Byte[tenMinTask.Data.Length];
                                    for (int i = 0; i < tenMinTask.Data.Length; i++)
                                    {
                                        if (tenMinTask.Data[i].FrameCount <= 0)
                                        {
                                            bTemp[i] = 0;
                                        }
                                        else
                                        {
                                            bTemp[i] = 0;
                                            if (Convert.ToBoolean((RecordSaveMaks)((int)tenMinTask.Data[i].SaveType & 0x00020)))//Force
                                            {
                                                bTemp[i] = 0x80;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenMinTask.Data[i].SaveType & 0x00002)))//Normal
                                            {
                                                bTemp[i] = 0x04;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenMinTask.Data[i].SaveType & 0x00080)))//Post
                                            {
                                                bTemp[i] = 0x03;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenMinTask.Data[i].SaveType & 0x00004)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)tenMinTask.Data[i].SaveType & 0x00008)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)tenMinTask.Data[i].SaveType & 0x00008)))
                                            {
                                                bTemp[i] = 0x05;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenMinTask.Data[i].SaveType & 0x00040)))//Schedule
                                            {
                                                bTemp[i] = 0x06;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenMinTask.Data[i].SaveType & 0x08000)))//Preevent
                                            {
                                                bTemp[i] = 0x01;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)tenMinTask.Data[i].SaveType & 0x00001)))//Emergency
                                            {
                                                bTemp[i] = 0x02;
                                            }
                                        }

                                    }
                                    break;
                                // 2 DWord slots, giving one output byte per half hour.
                                case TimeResolution.Per30Minute:
                                    RecordDetailTaskData30Minutes thirtyMinTask = (RecordDetailTaskData30Minutes)Marshal.PtrToStructure(pointer, typeof(RecordDetailTaskData30Minutes));

                                    if (thirtyMinTask.Data.Length <= 0)
                                        return;

                                    bTemp = new Byte[thirtyMinTask.Data.Length];
                                    for (int i = 0; i < thirtyMinTask.Data.Length; i++)
                                    {
                                        if (thirtyMinTask.Data[i].FrameCount <= 0)
                                        {
                                            bTemp[i] = 0;
                                        }
                                        else
                                        {
                                            bTemp[i] = 0;
                                            if (Convert.ToBoolean((RecordSaveMaks)((int)thirtyMinTask.Data[i].SaveType & 0x00020)))//Force
                                            {
                                                bTemp[i] = 0x80;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)thirtyMinTask.Data[i].SaveType & 0x00002)))//Normal
                                            {
                                                bTemp[i] = 0x04;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)thirtyMinTask.Data[i].SaveType & 0x00080)))//Post
                                            {
                                                bTemp[i] = 0x03;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)thirtyMinTask.Data[i].SaveType & 0x00004)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)thirtyMinTask.Data[i].SaveType & 0x00008)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)thirtyMinTask.Data[i].SaveType & 0x00008)))
                                            {
                                                bTemp[i] = 0x05;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)thirtyMinTask.Data[i].SaveType & 0x00040)))//Schedule
                                            {
                                                bTemp[i] = 0x06;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)thirtyMinTask.Data[i].SaveType & 0x08000)))//Preevent
                                            {
                                                bTemp[i] = 0x01;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)thirtyMinTask.Data[i].SaveType & 0x00001)))//Emergency
                                            {
                                                bTemp[i] = 0x02;
                                            }
                                        }

                                    }
                                    break;
                                // A single DWord slot, so the packet holds one byte for the whole
                                // hour.
                                case TimeResolution.PerHour:
                                    RecordDetailTaskDataHour hourTask = (RecordDetailTaskDataHour)Marshal.PtrToStructure(pointer, typeof(RecordDetailTaskDataHour));

                                    if (hourTask.Data.Length <= 0)
                                        return;

                                    bTemp = new Byte[hourTask.Data.Length];
                                    for (int i = 0; i < hourTask.Data.Length; i++)
                                    {
                                        if (hourTask.Data[i].FrameCount <= 0)
                                        {
                                            bTemp[i] = 0;
                                        }
                                        else
                                        {
                                            bTemp[i] = 0;
                                            if (Convert.ToBoolean((RecordSaveMaks)((int)hourTask.Data[i].SaveType & 0x00020)))//Force
                                            {
                                                bTemp[i] = 0x80;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)hourTask.Data[i].SaveType & 0x00002)))//Normal
                                            {
                                                bTemp[i] = 0x04;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)hourTask.Data[i].SaveType & 0x00080)))//Post
                                            {
                                                bTemp[i] = 0x03;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)hourTask.Data[i].SaveType & 0x00004)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)hourTask.Data[i].SaveType & 0x00008)) ||
                                                     Convert.ToBoolean((RecordSaveMaks)((int)hourTask.Data[i].SaveType & 0x00008)))
                                            {
                                                bTemp[i] = 0x05;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)hourTask.Data[i].SaveType & 0x00040)))//Schedule
                                            {
                                                bTemp[i] = 0x06;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)hourTask.Data[i].SaveType & 0x08000)))//Preevent
                                            {
                                                bTemp[i] = 0x01;
                                            }
                                            else if (Convert.ToBoolean((RecordSaveMaks)((int)hourTask.Data[i].SaveType & 0x00001)))//Emergency
                                            {
                                                bTemp[i] = 0x02;
                                            }
                                        }

                                    }
                                    break;
                            }

                            // bTemp is set only by the resolution cases above. Any other
                            // TimeResolution value leaves it null.
                            Streams.Data.RecordDataPacket packet = new Streams.Data.RecordDataPacket(bTemp.Length);
                            // DeviceID comes from the task header, whereas the empty packet sent
                            // when WorkIndex is 0 uses DeviceID 0.
                            packet.DeviceID = task.DeviceID;
                            packet.RecordStatusInfo.dataSize = bTemp.Length;
                            // This maps the native resolution to the packet enum. The same six-way
                            // mapping is repeated for the terminator below, so a new resolution
                            // has to be added to the decode switch and to both mapping switches.
                            switch (task.TimeResolution)
                            {
                                case TimeResolution.PerSecond:
                                    packet.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_SECOND;
                                    break;
                                case TimeResolution.Per10Second:
                                    packet.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_10SECOND;
                                    break;
                                case TimeResolution.PerMinute:
                                    packet.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_MINUTE;
                                    break;
                                case TimeResolution.Per10Minute:
                                    packet.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_10MINUTE;
                                    break;
                                case TimeResolution.Per30Minute:
                                    packet.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_30MINUTE;
                                    break;
                                case TimeResolution.PerHour:
                                    packet.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_HOUR;
                                    break;
                            }

                            // Both times go through DateTimetoUint, the same converter used for
                            // frame and event times elsewhere in this class.
                            packet.RecordStatusInfo.startTime = OpenAPIServiceManager.Instance.DateTimetoUint(dtStarttime);
                            packet.RecordStatusInfo.endTime = OpenAPIServiceManager.Instance.DateTimetoUint(dtEndTime);
                            // This copies exactly dataSize bytes into the packet, which was
                            // created with bTemp.Length.
                            Array.Copy(bTemp, packet.Data, bTemp.Length);
                            // The data packet for each work item is raised before the terminator
                            // check, so clients always see the terminator after the last data
                            // packet.
                            OnTimeLineReceived(packet);


                            // After the last work item, an empty packet with the same resolution
                            // marks the end of the timeline. Clients rely on dataSize 0 as the
                            // terminator.
                            if (result.WorkCount - result.WorkIndex == 1) //Last TaskResult
                            {
                            

                                // For example, with WorkCount 3, data packets go out at WorkIndex
                                // 0, 1 and 2, and the terminator follows right after the data for
                                // index 2.
                                var TimelineData = new Streams.Data.RecordDataPacket(0);
                                TimelineData.DeviceID = task.DeviceID;
                                TimelineData.RecordStatusInfo.dataSize = 0;
                                TimelineData.RecordStatusInfo.startTime = 0;
                                TimelineData.RecordStatusInfo.endTime = 0;
                                switch (task.TimeResolution)
                                {
                                    case TimeResolution.PerSecond:
                                        TimelineData.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_SECOND;
                                        break;
                                    case TimeResolution.Per10Second:
                                        TimelineData.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_10SECOND;
                                        break;
                                    case TimeResolution.PerMinute:
                                        TimelineData.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_MINUTE;
                                        break;
                                    case TimeResolution.Per10Minute:
                                        TimelineData.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_10MINUTE;
                                        break;
                                    case TimeResolution.Per30Minute:
                                        TimelineData.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_30MINUTE;
                                        break;
                                    case TimeResolution.PerHour:
                                        TimelineData.RecordStatusInfo.timeResolution = Teldalia.InteropServer.Streams.Data.RecordDataPacket.enTimeResolution.PER_HOUR;
                                        break;
                                }
                                OnTimeLineReceived(TimelineData);
                            }
                            break;
                        // This case reads a RecordsTimeTaskData header rather than
                        // RecordDetailTaskData, and it sends one RECORDSUMMARY packet per month
                        // entry.
                        case TaskCommandID.QueryRecordDetail:
                            // This uses the same empty-result rule as QueryRecordSummary. Past
                            // this block TaskResultPtr is known to be non-zero, so the reads below
                            // need no further pointer check.
                            if ((result.WorkCount == result.WorkIndex || result.TaskResultPtr == IntPtr.Zero))
                            {
                                if (result.WorkIndex == 0)
                                {
                                    var RecordInfo = new Streams.Data.RecordDataPacket(0);
                                    RecordInfo.DeviceID = 0;
                                    RecordInfo.RecordStatusInfo.dataSize = 0;
                                    RecordInfo.RecordStatusInfo.startTime = 0;
                                    RecordInfo.RecordStatusInfo.endTime = 0;
                                    RecordInfo.RecordStatusInfo.timeResolution = Streams.Data.RecordDataPacket.enTimeResolution.PER_SECOND;
                                    OnTimeLineReceived(RecordInfo);
                                }
                                break;
                            }

                            RecordsTimeTaskData recordSummaryTask = (RecordsTimeTaskData)Marshal.PtrToStructure(result.TaskResultPtr, typeof(RecordsTimeTaskData));

                            IntPtr mapPointer = new IntPtr(result.TaskResultPtr.ToInt64() + Marshal.SizeOf(recordSummaryTask));

                            Byte[] dayFlags = null;

                            DateTime summaryStartTime = BasicTypes.StringToDateTime(recordSummaryTask.StartOfTime);
                            DateTime summaryEndTime = BasicTypes.StringToDateTime(recordSummaryTask.EndOfTime);

                            // A DataSize smaller than one entry gives an empty array. The loop
                            // then sends nothing, and only the closing packet goes out.
                            RecordSummaryTimeMap[] MapArr = GetArrayOfStruct(mapPointer, recordSummaryTask.DataSize);

                            // Sends one 32-byte day map per month. Start is the 1st of the month
                            // at 00:00 UTC and end is the last day at 00:00 UTC. For example,
                            // 2024-02 gives the 1st to the 29th.
                            foreach (var Map in MapArr)
                            {
                                // A new 32-byte buffer is made for each month. It is indexed by
                                // day number, and index 0 is never set.
                                dayFlags = new Byte[32];

                                // The packet size matches the buffer, so dataSize is 32 for every
                                // month packet.
                                var summaryPacket = new Streams.Data.RecordDataPacket(dayFlags.Length);
                                summaryPacket.RecordStatusInfo.dataSize = dayFlags.Length;
                                int timeZoneIndex = recordSummaryTask.StartOfTime.IndexOf("+", StringComparison.Ordinal);
                                if (timeZoneIndex == -1)
                                    timeZoneIndex = recordSummaryTask.StartOfTime.IndexOf("-", StringComparison.Ordinal);
                                if (timeZoneIndex == -1)
                                    timeZoneIndex = recordSummaryTask.StartOfTime.IndexOf("z", StringComparison.Ordinal);

                                var timezoneTxt = string.Empty;

                                // StartOfTime must be at least 10 characters long. A shorter
                                // string makes Substring throw, and this line sits outside the try
                                // below, so the exception leaves the handler.
                                var timeTxt = recordSummaryTask.StartOfTime.Substring(0, 10);
                                var summaryTime = string.Empty;
                                if (timeZoneIndex != -1)
                                {
                                    timezoneTxt = recordSummaryTask.StartOfTime.Substring(timeZoneIndex, recordSummaryTask.StartOfTime.Length - timeZoneIndex);
                                    summaryTime = timeTxt + timeTxt;
                                }

                                // BitConverter uses the machine's byte order. On little-endian
                                // Windows, BitArray index n is bit n of the uint.
                                Byte[] byDay = BitConverter.GetBytes(Map.Day);

                                // Four bytes give a BitArray of 32 bits, so bitDay.Count is 32 and
                                // the loop below runs from index 1 to 31.
                                BitArray bitDay = new BitArray(byDay);

                                // The loop stays within the 32 slots of dayFlags. Any exception
                                // raised inside it is dropped without logging, and the packet is
                                // still sent with whatever flags were already set.
                                try
                                {
                                    // Bit 0 is skipped, so bit n of the Day mask marks day n of
                                    // the month. For example, a mask of 0x00000006 sets dayFlags[1]
                                    // and dayFlags[2], meaning days 1 and 2 have recordings. The
                                    // 32-byte buffer covers indexes 1 to 31.
                                    for (ushort index = 1; index <= bitDay.Count - 1; index++)
                                    {
                                        if (bitDay[index])
                                        {
                                            dayFlags[index] = 1;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    //ignore
                                }

                                // new DateTime throws if Month is outside 1 to 12 or Year is
                                // outside 1 to 9999, and DaysInMonth does the same. A malformed
                                // entry therefore ends the handler before the closing packet is
                                // sent.
                                summaryPacket.RecordStatusInfo.startTime = OpenAPIServiceManager.Instance.DateTimetoUint(new DateTime(Map.Year, Map.Month, 1, 0, 0, 0, DateTimeKind.Utc));
                                summaryPacket.RecordStatusInfo.endTime = OpenAPIServiceManager.Instance.DateTimetoUint(new DateTime(Map.Year, Map.Month, DateTime.DaysInMonth(Map.Year, Map.Month), 0, 0, 0, DateTimeKind.Utc));
                                // RECORDSUMMARY sets these day-map packets apart from the hourly
                                // timeline packets that QueryRecordSummary sends.
                                summaryPacket.RecordStatusInfo.timeResolution = Streams.Data.RecordDataPacket.enTimeResolution.RECORDSUMMARY;

                                Array.Copy(dayFlags, summaryPacket.Data, dayFlags.Length);
                                OnTimeLineReceived(summaryPacket);

                            }

                            // After all months are sent, an empty RECORDSUMMARY packet marks the
                            // end of the summary. It is sent even when MapArr is empty.
                            var TimelineData2 = new Streams.Data.RecordDataPacket(0);
                            TimelineData2.RecordStatusInfo.dataSize = 0;
                            TimelineData2.RecordStatusInfo.startTime = 0;
                            TimelineData2.RecordStatusInfo.endTime = 0;
                            TimelineData2.RecordStatusInfo.timeResolution = Streams.Data.RecordDataPacket.enTimeResolution.RECORDSUMMARY;
                            OnTimeLineReceived(TimelineData2);
                            break;
                    }

                #endregion
                }
            }
        }

        #endregion

        #region AudioData Captured 이벤트

        /// <summary>
        /// Wraps captured audio for this session as an Audio packet. The sample format is taken
        /// from the capture's WaveFormat. The callback is ignored when the device is not in the
        /// DataStore.
        /// </summary>
        public void Instance_OnAudioDataCaptured(object sender, StreamAudioDataEventArgs e)
        {
            // The device lookup runs before the session test, so it happens on every callback. Its
            // result is used only to drop audio from a device that is not in the DataStore.
            Device device = RemoteAdapter.DataStore.FindEntityByID<Device>(e.DeviceID);

            if (StreamSessionID != e.SessionID || device == null) return;

            // The braces below are a plain block, not an object initializer. They only group the
            // field assignments.
            var stream = new Streams.Data.StreamPacket(e.StreamData.Length);
            {
                stream.DeviceID = e.DeviceID;
                stream.StreamNo = 0;

                stream.PacketType = PacketType.Audio;
                stream.FrameInfo.frameType = StreamPacket.FrameType.FrameType_Audio;
                // StreamTime is already a DateTime here and goes straight to DateTimetoUint.
                // Unlike Instance_OnStream, there is no string parsing.
                stream.FrameInfo.mstime = Convert.ToUInt16(e.StreamTime.Millisecond);
                stream.FrameInfo.time = OpenAPIServiceManager.Instance.DateTimetoUint(e.StreamTime);


                // Audio packets are never marked as I-frames.
                stream.IsIFrame = false;

                // Convert.ToInt16 throws OverflowException if nChannels or wBitsPerSample does not
                // fit in a short.
                stream.FrameInfo.dataInfo.oAudio.channel = Convert.ToInt16(e.WaveFormat.nChannels);
                stream.FrameInfo.dataInfo.oAudio.samplePerSec = e.WaveFormat.nSamplesPerSec;
                stream.FrameInfo.dataInfo.oAudio.wBitPerSample = Convert.ToInt16(e.WaveFormat.wBitsPerSample);
            }
            // RawData receives a copy, so e.StreamData is no longer needed once this call returns.
            Array.Copy(e.StreamData, stream.RawData, e.StreamData.Length);
            OnPacketReceived(stream);
        }
        #endregion

        #region StreamStop 이벤트
        public void Instance_OnStreamStopped(object sender, EventArgs e)
        {
            // The stop is forwarded without checking which session stopped.
            OnStreamStopped();
        }
        #endregion

        #region Pause 이벤트
        /// <summary>
        /// The pause flag arrives as the sender object and is converted to a bool.
        /// </summary>
        public void Instance_OnPlayPause(object sender, EventArgs e)
        {
            // Convert.ToBoolean returns false for a null sender and parses a string such as
            // "True". A sender that is neither null nor IConvertible makes it throw
            // InvalidCastException.
            var isPause = Convert.ToBoolean(sender);
            OnPlayPause(isPause);
        }
        #endregion

        #region StreamStatus 변경 이벤트
        /// <summary>
        /// Forwards status changes. A failure while building or raising the status is logged and
        /// not rethrown, so a faulty handler cannot break the caller.
        /// </summary>
        public void Instance_OnStatusChanged(object sender, StreamStatusEventArgs e)
        {
            // The status object is created before the try, so a failure while filling it is caught
            // together with failures thrown by the raised handlers.
            var status = new IMSPNStreamStatus();
            try
            {
                status.SessionID = e.SessionID;
                status.PlayCommand = e.Command;
                status.StreamStatus = e.Status;
                // StopReason is turned into a string only to decide whether to copy it. When the
                // test fails, the status keeps its default StopReason.
                if (!string.IsNullOrEmpty(e.StopReason.ToString()))
                {
                    status.StopReason = e.StopReason;
                }
                OnStreamStatusChanged(status);
            }
            catch (Exception ex)
            {
                // Only ex.ToString() is written to the log, and the status is not raised again
                // after a failure.
                LogWriter.WriteLogEntry("Error raise, When executes Instance_OnStatusChanged." +
                                         "Exception : " + ex.ToString());
            }
        }
        #endregion

        #region UintToDateTime
        /// <summary>
        /// Converts whole seconds since 1970-01-01 to local time. For example, 86400 becomes
        /// 1970-01-02 00:00 before the local conversion is applied.
        /// </summary>
        private DateTime UintToDateTime(uint time)
        {
            // The L suffix makes the multiplication run in long, so even uint.MaxValue seconds
            // cannot overflow. Each second is 10,000,000 ticks.
            var span = TimeSpan.FromTicks(time * 10000000L);
            // The epoch value built here has Kind Unspecified, which ToLocalTime treats as UTC.
            // The input is therefore read as UTC seconds and shifted to the machine's time zone.
            var dt = new DateTime(1970, 1, 1).Add(span).ToLocalTime();

            return dt;
        }
        #endregion

        #region Record Related Structures
        /// <summary>
        /// Slot with a one-byte frame count, used only at per-second resolution.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct RecordDetailFrameDataByte
        {
            /// <summary>
            /// A one-byte count, so a per-second slot can record at most 255 frames.
            /// </summary>
            public byte FrameCount;
            /// <summary>
            /// This field is tested bit by bit in Instance_OnEventFired. Its width comes from the
            /// enum's underlying type, which also sets the slot size and thus the stride of the
            /// marshaled array.
            /// </summary>
            public RecordSaveMaks SaveType;
            public byte AvgMotionLevel;
            public byte MaxMotionLevel;

        }

        /// <summary>
        /// Slot with a four-byte frame count, used at every coarser resolution.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct RecordDetailFrameDataDWord
        {
            /// <summary>
            /// A four-byte count. This is the only field that differs from
            /// RecordDetailFrameDataByte.
            /// </summary>
            public uint FrameCount;
            public RecordSaveMaks SaveType;
            public byte AvgMotionLevel;
            public byte MaxMotionLevel;

        }

        /// <summary>
        /// Fixed header that comes before the per-slot detail array. The offsets must match the
        /// native layout byte for byte. The two time strings are 24 characters each, and
        /// TimeResolution at offset 80 selects which data struct follows.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        private struct RecordDetailTaskData
        {
            [FieldOffset(0)]
            public int StorageID;
            [FieldOffset(4)]
            public int DriveNo;
            [FieldOffset(8)]
            public int DeviceID;
            [FieldOffset(12)]
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 FolderID;
            [FieldOffset(16)]
            public int Bias;
            /// <summary>
            /// With the default ANSI character set, SizeConst 24 means 24 bytes. That is why
            /// EndOfTime starts at 44 and TotalFrameCount at 68.
            /// </summary>
            [FieldOffset(20)]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public string StartOfTime;
            [FieldOffset(44)]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public string EndOfTime;
            [FieldOffset(68)]
            public int TotalFrameCount;
            [FieldOffset(72)]
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 TotalRecordedSize;
            [FieldOffset(76)]
            public int TotalFileCount;
            /// <summary>
            /// Instance_OnEventFired switches on this field twice. The slot array chosen from it is
            /// read starting at Marshal.SizeOf of this header.
            /// </summary>
            [FieldOffset(80)]
            public TimeResolution TimeResolution;
        }

        /// <summary>
        /// 6 ten-minute slots, covering one hour.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct RecordDetailTaskData10Minutes
        {
            /// <summary>
            /// SizeConst fixes the managed array length, so Data.Length is always 6 after
            /// marshaling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public RecordDetailFrameDataDWord[] Data;
        }

        /// <summary>
        /// 360 slots of ten seconds each, covering one hour.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct RecordDetailTaskData10Seconds
        {
            /// <summary>
            /// Data.Length is always 360 after marshaling, and 360 slots of ten seconds make 3600
            /// seconds.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 360)]
            public RecordDetailFrameDataDWord[] Data;
        }

        /// <summary>
        /// 2 thirty-minute slots, covering one hour.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct RecordDetailTaskData30Minutes
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public RecordDetailFrameDataDWord[] Data;
        }

        /// <summary>
        /// A single slot covering the whole hour.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct RecordDetailTaskDataHour
        {
            /// <summary>
            /// Data.Length is always 1, so the hourly case produces a one-byte packet.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public RecordDetailFrameDataDWord[] Data;
        }

        /// <summary>
        /// 60 one-minute slots, covering one hour.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct RecordDetailTaskDataMinute
        {
            /// <summary>
            /// Data.Length is always 60 after marshaling, one slot per minute.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
            public RecordDetailFrameDataDWord[] Data;
        }

        /// <summary>
        /// 3600 one-byte-count slots, one for each second of an hour. Every other resolution uses
        /// the DWord slot type, so the element size differs between cases.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct RecordDetailTaskDataSecond
        {
            /// <summary>
            /// At 3600 entries this is the largest block the task handler reads in a single
            /// PtrToStructure call.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3600)]
            public RecordDetailFrameDataByte[] Data;
        }

        /// <summary>
        /// Layout of one month entry in the summary block: Year at 0, Month at 2, a 32-bit Day mask
        /// at 4 and 32 hour words from 8, so each entry is 136 bytes and GetArrayOfStruct steps by
        /// that size.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        private struct RecordSummaryTimeMap
        {
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 Year;
            [FieldOffset(2)]
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 Month;
            /// <summary>
            /// Bit n marks day n of the month. The reading loop starts at bit 1, so bit 0 is never
            /// consulted.
            /// </summary>
            [FieldOffset(4)]
            [MarshalAs(UnmanagedType.U4)]
            public uint Day;
            /// <summary>
            /// Its 128 bytes make up most of the 136-byte stride that GetArrayOfStruct uses.
            /// Removing or resizing it would misalign every entry after the first.
            /// </summary>
            [FieldOffset(8)]
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public uint[] Hour;
        }

        /// <summary>
        /// Header of a GetRecordsTime result. DataSize gives the byte length of the
        /// RecordSummaryTimeMap entries that follow, starting at offset
        /// SizeOf(RecordsTimeTaskData).
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Pack = 1)]
        private struct RecordsTimeTaskData
        {
            /// <summary>
            /// Fixed 24-byte ANSI strings, laid out the same way as in RecordDetailTaskData.
            /// </summary>
            [FieldOffset(0)]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public string StartOfTime;
            [FieldOffset(24)]
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public string EndOfTime;
            [FieldOffset(48)]
            public SummaryType SummaryType;
            /// <summary>
            /// This is the byte length of the month-map block, which GetArrayOfStruct divides by
            /// 136. DataSize ends at byte 56, and that is where the first map entry begins.
            /// </summary>
            [FieldOffset(52)]
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 DataSize;
        }
        #endregion
    }
}
