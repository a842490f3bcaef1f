/*
 * Holds one native health-check instance for a device and turns its callbacks into an in-memory
 * snapshot. The native library reports Connected, Disconnected, video, archive and record status
 * messages through OnMessageHandler. Each handler branch reads fresh values through the handle and
 * merges them into healthCheckData under that object's own lock, then raises the message to
 * subscribers. UpdateStatus only asks the library to refresh; the new values come back later as
 * status-changed messages. Callers read a cloned copy through GetHealthData. Every native entry
 * point is looked up by name on each use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Teldalia.Common.Entities;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.UnmanagedLibraries
{
    /// <summary>
    /// Keeps a per-device snapshot of connection, signal, recording, storage, firmware and
    /// record-range state, updated from native library messages and read through GetHealthData as a
    /// locked clone.
    /// </summary>
    public class HealthChecker : HealthCheckBase, IHealthChecker
    {
        /// <summary>
        /// Created in the constructor and never replaced, so it can serve as the lock object for
        /// every read and write of the snapshot. It is shared between the native callbacks and the
        /// public methods.
        /// </summary>
        private HealthCheckData healthCheckData = null;
        /// <summary>
        /// Holds the UTC time of the last UpdateStatus call. Its starting value of
        /// DateTime.MinValue keeps StatusUpdated false until the first call.
        /// </summary>
        private DateTime statusUpdatedTime = DateTime.MinValue;

        /// <summary>
        /// The snapshot is keyed by device.ID, so device must not be null.
        /// </summary>
        public HealthChecker(Device device, string filePath) 
            : base(device, filePath)
        {
            // A new snapshot starts with empty signal, recording and storage lists. Entries are
            // added only when status messages arrive.
            healthCheckData = new HealthCheckData(device.ID);
        }

        /// <summary>
        /// Always reports Realtime; nothing in this class changes it.
        /// </summary>
        public HealthCheckMethod CheckMethod
        {
            get { return HealthCheckMethod.Realtime; }
        }

        /// <summary>
        /// Answered from the snapshot rather than the base state. ChangeConnectionStatus keeps the
        /// two in step by writing the snapshot right after the base.
        /// </summary>
        protected override bool IsConnectionStatusConnected
        {
            get { return healthCheckData.IsConnected; }
        }

        /// <summary>
        /// Reads the flag that the Connected branch writes on the shared device. Before the first
        /// Connected message, it holds whatever value the device already had.
        /// </summary>
        public bool SupportLogExport
        {
            get { return targetDevice.SupportLogExport; }
        }

        protected int ChannelCount
        {
            get 
            {
                // Resolves the native export on every read, so each loop condition that uses
                // ChannelCount calls into the library again for every iteration.
                return _HCGetChannelCount(ptrHandle);
            }
        }

        /// <summary>
        /// Works like ChannelCount: each read resolves HCGetArchiveCount and queries the handle, so
        /// the archive loop's bound is fetched again on every iteration.
        /// </summary>
        protected int ArchiveCount
        {
            get 
            {
                return _HCGetArchiveCount(ptrHandle);
            }
        }

        /// <summary>
        /// A UTC time, or DateTime.MinValue if UpdateStatus has never run.
        /// </summary>
        public DateTime StatusUpdatedTime
        {
            get { return statusUpdatedTime; }
        }

        public bool StatusUpdated
        {
            // True once UpdateStatus has finished at or after the latest connect request; stays
            // false until then, because statusUpdatedTime starts at DateTime.MinValue.
            get { return statusUpdatedTime >= connectRequestedTime; }
        }

        /// <summary>
        /// Runs on the native library's callback. Every branch that changes healthCheckData holds
        /// its lock so that GetHealthData never clones a half-updated snapshot.
        /// </summary>
        protected override void OnMessageHandler(IntPtr handle, IntPtr ptrMsg, IntPtr ptrParam)
        {
            // Copies the native message struct out of unmanaged memory before the message code and
            // its parameter are read.
            HCMessage msg = (HCMessage)Marshal.PtrToStructure(ptrMsg, typeof(HCMessage));
            // A code with no matching case falls through to the default branch. That branch
            // forwards the raw MsgParam pointer unchanged.
            HealthCheckMessage message = (HealthCheckMessage)msg.Message;
            switch (message)
            {
                case HealthCheckMessage.Connected:
                    // The connection state is recorded first, and the firmware and capability
                    // queries run next. Subscribers are notified only after both are stored.
                    ChangeConnectionStatus(HCConnectionStatus.Connected);
                    // The export may be absent in some library builds, so each optional entry
                    // point is checked for null before it is called.
                    if (_HCGetSystemInfo != null)
                    {
                        HCSystemInfo info = new HCSystemInfo();
                        // The native side reads StructSize to tell which layout the caller
                        // expects, so it is set before every call.
                        info.StructSize = Marshal.SizeOf(typeof(HCSystemInfo));
                        _HCGetSystemInfo(ptrHandle, ref info);
                        // Only the assignment is locked. The native call above runs without
                        // holding the snapshot lock.
                        lock (healthCheckData)
                            healthCheckData.Firmware = info.Version;
                    }
                    if (_HCIsSupport != null)
                    {
                        // Asked again on every Connected message. The answer overwrites the flag
                        // on the shared device object.
                        targetDevice.SupportLogExport = _HCIsSupport(
                            ptrHandle, Capability.ExportLog);
                    }
                    else
                    {
                        // With no capability query available, log export is reported as
                        // unsupported rather than left at its previous value.
                        targetDevice.SupportLogExport = false;
                    }
                    // Raised after the firmware and the export flag are stored, so handlers can
                    // read both.
                    OnMessageRaised(message);
                    break;
                case HealthCheckMessage.Disconnected:
                    // Only the connection status changes. Signal, recording and storage entries
                    // keep their last values while disconnected.
                    ChangeConnectionStatus(HCConnectionStatus.NotConnected);
                    // MsgParam is narrowed to int. On a 64-bit process, IntPtr.ToInt32 throws
                    // OverflowException if the value does not fit.
                    OnMessageRaised(message, msg.MsgParam.ToInt32());
                    break;
                case HealthCheckMessage.VideoStatusChanged:
                    // The lock is held across the whole channel sweep, including every native
                    // call. A concurrent GetHealthData waits until all channels are merged.
                    lock (healthCheckData)
                    {
                        // One timestamp is used for every channel, so all entries touched by one
                        // message share the same DateTimeChecked and FailUpdatedTime.
                        DateTime now = DateTime.UtcNow;
                        // A single struct is reused for every channel. Each _HCGetVideoStatus call
                        // overwrites its three flags.
                        HCVideoStatus status = new HCVideoStatus();
                        status.StructSize = Marshal.SizeOf(typeof(HCVideoStatus));

                        // Setup channels
                        var chan = new Dictionary<int, SignalStatus>();
                        // Existing entries are indexed by channel so that repeated status messages
                        // update the same objects instead of adding duplicates.
                        foreach (var o in healthCheckData.SignalStatuses)
                        {
                            chan[o.ChannelNo] = o;
                        }

                        var recChan = new Dictionary<int, RecordingStatus>();
                        foreach (var o in healthCheckData.RecordingStatuses)
                        {
                            recChan[o.ChannelNo] = o;
                        }

                        // Maps channel number to child camera device. If two cameras share a
                        // ChannelNo, the indexer keeps the last one.
                        var cams = new Dictionary<int, Device>();
                        foreach (var o in targetDevice.ChildCameras)
                        {
                            cams[o.Device.ChannelNo] = o.Device;
                        }


                        // The native index is zero-based while ChannelNo is one-based: index 0
                        // becomes channel 1.
                        for (int i = 0; i < this.ChannelCount; ++i)
                        {
                            // Called with the zero-based index i, not with the one-based channel
                            // number.
                            _HCGetVideoStatus(ptrHandle, i, ref status);

                            SignalStatus signalStatus = null;
                            RecordingStatus recStatus = null;
                            int ch = i + 1;
                            // Assumes signal and recording lists always hold the same channels.
                            // Both are added together below, so a channel found in one is expected
                            // in the other.
                            if (chan.ContainsKey(ch))
                            {
                                signalStatus = chan[ch];
                                recStatus = recChan[ch];
                            }
                            else
                            {
                                // A first-seen channel gets both a signal entry and a recording
                                // entry, created as a pair.
                                signalStatus = new SignalStatus();
                                signalStatus.ChannelNo = ch;
                                // A channel with no child camera keeps the default DeviceID.
                                if (cams.ContainsKey(ch))
                                {
                                    signalStatus.DeviceID = cams[ch].ID;
                                }
                                
                                recStatus = new RecordingStatus();
                                recStatus.ChannelNo = ch;
                                if (cams.ContainsKey(ch))
                                {
                                    recStatus.DeviceID = cams[ch].ID;
                                }

                                // Each new entry goes into its lookup dictionary and the live
                                // list. If ChannelCount later shrinks, entries for higher channels
                                // stay in the lists with their last values.
                                chan[ch] = signalStatus;
                                healthCheckData.SignalStatuses.Add(signalStatus);

                                recChan[ch] = recStatus;
                                healthCheckData.RecordingStatuses.Add(recStatus);
                            }

                            // HaveSignal follows video loss whether or not the channel is active.
                            // For example, IsActive false with IsVideoLoss true gives HaveSignal
                            // false but IsFailed false.
                            signalStatus.HaveSignal = !status.IsVideoLoss;                         
                            // FailUpdatedTime changes only on a transition, so it records when the
                            // current failure state began. A video loss on an inactive channel is
                            // not counted as a failure.
                            if (signalStatus.IsFailed !=
                                (status.IsActive && status.IsVideoLoss))
                            {
                                // For example, IsActive true and IsVideoLoss true on a channel
                                // previously not failed sets IsFailed to true and stamps
                                // FailUpdatedTime. The same values on the next message leave
                                // FailUpdatedTime unchanged.
                                signalStatus.IsFailed = status.IsActive && status.IsVideoLoss;
                                signalStatus.FailUpdatedTime = now;                                                            
                            }
                            // Updated on every message, even when nothing changed. It records when
                            // the value was last confirmed.
                            signalStatus.DateTimeChecked = now;                           

                            // Detail fields are filled only when the library exports the detail
                            // call; otherwise they keep their earlier values.
                            if (this._HCGetVideoDetailStatus != null)
                            {
                                // Unlike the video status struct, a fresh detail struct is built
                                // for each channel, with StructSize set before the call.
                                HCVideoDetailStatus detail = new HCVideoDetailStatus();
                                detail.StructSize = Marshal.SizeOf(typeof(HCVideoDetailStatus));
                                _HCGetVideoDetailStatus(ptrHandle, i, ref detail);

                                recStatus.WritingFps = detail.WritingFps;
                                recStatus.IsContinuous = detail.IsContinuous;
                                recStatus.IsEvent = detail.IsEvent;
                                // An unknown codec name leaves CodecType unchanged instead of
                                // letting Enum.Parse throw inside the callback.
                                if (
                                    Enum.IsDefined(
                                        typeof (RecordingCodecType), detail.CodecType))
                                {
                                    // Enum.IsDefined with a string matches member names exactly
                                    // and case-sensitively. Only names that Enum.Parse accepts as
                                    // written reach this line.
                                    recStatus.CodecType = (RecordingCodecType)Enum.Parse(
                                        typeof(RecordingCodecType), detail.CodecType);
                                }
                                recStatus.VideoWidth = detail.VideoWidth;
                                recStatus.VideoHeight = detail.VideoHeight;
                            }

                            // The record failure flag is taken as reported, regardless of
                            // IsActive. This differs from the signal failure rule above.
                            if (recStatus.IsFailed != status.IsRecordFail)
                            {
                                recStatus.IsFailed = status.IsRecordFail;
                                recStatus.FailUpdatedTime = now;
                            }
                            recStatus.DateTimeChecked = now;
                        }
                    }
                    // Raised after the lock is released, so subscribers can call GetHealthData
                    // without waiting on this handler.
                    OnMessageRaised(message);
                    break;
                case HealthCheckMessage.ArchiveStatusChanged:
                    lock (healthCheckData)
                    {
                        DateTime now = DateTime.UtcNow;
                        HCArchiveStatus status = new HCArchiveStatus();
                        // Set once for the struct that is reused for every archive.
                        status.StructSize = Marshal.SizeOf(typeof(HCArchiveStatus));

                        // Each archive has two entries with the same Path, one Normal for disk
                        // state and one Smart for temperature, so they are indexed separately by
                        // type.
                        var normalStatuses = new Dictionary<string, StorageStatus>();
                        var smartStatuses = new Dictionary<string, StorageStatus>();

                        // Any entry whose type is not Normal is indexed as Smart.
                        foreach (var item in healthCheckData.StorageStatuses)
                        {
                            if (item.StatusType == StorageStatusType.Normal)
                            {
                                normalStatuses[item.Path] = item;                              
                            }
                            else
                            {
                                smartStatuses[item.Path] = item;                                
                            }
                        }

                        // The bound is fetched from the library again on each iteration.
                        for (int i = 0; i < this.ArchiveCount; ++i)
                        {
                            // Called with the zero-based archive index. Both flags in the reused
                            // struct are overwritten.
                            _HCGetArchiveStatus(ptrHandle, i, ref status);
                            StorageStatus item = null;
                            StorageStatus statusSmart = null;

                            // Archives are identified only by their index. For example, index 0
                            // becomes "Archive0", so a reordered archive list on the device would
                            // remap the entries.
                            string path = string.Format("Archive{0}", i);
                            if (normalStatuses.ContainsKey(path))
                            {
                                item = normalStatuses[path];
                                // Only the Normal dictionary is checked. The Smart twin is read
                                // directly, which relies on the pair always being added together
                                // as below.
                                statusSmart = smartStatuses[path];
                            }
                            else
                            {
                                // Both entries of a new archive get the same path. Only StatusType
                                // tells them apart.
                                item = new StorageStatus();
                                item.Path = path;
                                item.StatusType = StorageStatusType.Normal;

                                statusSmart = new StorageStatus();
                                statusSmart.Path = path;
                                statusSmart.StatusType = StorageStatusType.Smart;

                                normalStatuses[path] = item;
                                healthCheckData.StorageStatuses.Add(item);

                                smartStatuses[path] = statusSmart;
                                healthCheckData.StorageStatuses.Add(statusSmart);
                            }

                            // Disk state drives only the Normal entry. Its FailUpdatedTime moves
                            // only when IsDiskBad flips.
                            if (item.IsFailed != status.IsDiskBad)
                            {
                                item.IsFailed = status.IsDiskBad;
                                item.FailUpdatedTime = now;
                            }
                            item.DateTimeChecked = now;

                            // Temperature drives only the Smart entry, with the same transition
                            // rule as the Normal entry.
                            if (statusSmart.IsFailed != status.IsTemperatureAbnormal)
                            {
                                statusSmart.IsFailed = status.IsTemperatureAbnormal;
                                statusSmart.FailUpdatedTime = now;
                            }
                            statusSmart.DateTimeChecked = now;
                        }
                    }
                    // Raised after the lock is released, as in the other status branches.
                    OnMessageRaised(message);
                    break;
                case HealthCheckMessage.RecordStatusChanged:
                    lock (healthCheckData)
                    {
                        // Only channels already created by a video status message are refreshed
                        // here; new channels are not added on a record status change.
                        if (this._HCGetVideoDetailStatus != null)
                        {
                            var recChan = new Dictionary<int, RecordingStatus>();
                            foreach (var o in healthCheckData.RecordingStatuses)
                            {
                                recChan[o.ChannelNo] = o;
                            }

                            // Walks the channels in the same zero-based order as the video branch
                            // and maps index i to channel i + 1.
                            for (int i = 0; i < this.ChannelCount; ++i)
                            {
                                int ch = i + 1;
                                                                
                                // Channels not yet known are skipped, so their detail values are
                                // not fetched until a video status message creates them.
                                if (recChan.ContainsKey(ch))
                                {
                                    HCVideoDetailStatus detail = new HCVideoDetailStatus();
                                    detail.StructSize = Marshal.SizeOf(typeof(HCVideoDetailStatus));
                                    // Channel details are fetched with the zero-based index, so
                                    // index 0 fills channel 1.
                                    _HCGetVideoDetailStatus(ptrHandle, i, ref detail);

                                    recChan[ch].WritingFps = detail.WritingFps;
                                    recChan[ch].IsContinuous = detail.IsContinuous;
                                    recChan[ch].IsEvent = detail.IsEvent;
                                    if (
                                        Enum.IsDefined(
                                            typeof(RecordingCodecType), detail.CodecType))
                                    {
                                        recChan[ch].CodecType = (RecordingCodecType)Enum.Parse(
                                            typeof(RecordingCodecType), detail.CodecType);
                                    }
                                    recChan[ch].VideoWidth = detail.VideoWidth;
                                    recChan[ch].VideoHeight = detail.VideoHeight;
                                }
                            }
                        }

                        HCRecordRange range = new HCRecordRange();
                        range.StructSize = Marshal.SizeOf(typeof(HCRecordRange));
                        // The total record range is queried on every record status message, even
                        // when the detail export is absent.
                        _HCGetTotalRecordRange(ptrHandle, ref range);

                        // A zero start or end means no recording range. Values are seconds since
                        // 1970-01-01; for example, 86400 gives 1970-01-02 00:00. The resulting
                        // DateTime has Kind Unspecified.
                        if (range.HaveValue)
                        {
                            healthCheckData.RecordStartTime = new DateTime(1970, 1, 1) +
                                TimeSpan.FromSeconds(range.StartTime);
                            healthCheckData.RecordEndTime = new DateTime(1970, 1, 1) +
                                TimeSpan.FromSeconds(range.EndTime);
                        }
                        else
                        {
                            // DateTime.MinValue stands for no range. It is the same value the
                            // snapshot would hold if no record status message had arrived.
                            healthCheckData.RecordStartTime = DateTime.MinValue;
                            healthCheckData.RecordEndTime = DateTime.MinValue;
                        }
                    }
                    // Subscribers are notified after the range and the detail fields are stored.
                    OnMessageRaised(message);
                    break;
                default:
                    // Unhandled codes are forwarded with the raw pointer, without narrowing it to
                    // int.
                    OnMessageRaised(message, msg.MsgParam);
                    break;
            }
        }

        /// <summary>
        /// The base state changes first and the snapshot right after. Between the two steps,
        /// IsConnectionStatusConnected can still return the old value.
        /// </summary>
        protected override void ChangeConnectionStatus(HCConnectionStatus status)
        {
            base.ChangeConnectionStatus(status);
            // Mirrors the base state into the snapshot under the same lock used by the message
            // handler.
            lock (healthCheckData)
                healthCheckData.ConnectionStatus = status;
        }

        /// <summary>
        /// CheckConditions runs before the lock is taken, so a failed check never holds up the
        /// message handlers.
        /// </summary>
        public IHealthCheckData GetHealthData()
        {
            // Returns a clone so callers can read it without holding the lock while callbacks keep
            // updating the live data.
            CheckConditions();

            IHealthCheckData clonedData = null;
            // Only the cloning runs under the lock. The caller receives a copy that later
            // callbacks do not change.
            lock (healthCheckData)
                clonedData = healthCheckData.Clone();

            return clonedData;
        }

        /// <summary>
        /// Update video detail status and recording status.
        /// </summary>
        public void UpdateStatus()
        {
            // Runs before any state changes, so a failed check leaves the snapshot and
            // statusUpdatedTime as they were.
            CheckConditions();

            // One UTC value is shared by the check times and statusUpdatedTime, so after a call
            // they are all equal.
            DateTime now = DateTime.UtcNow;
            // Start and end times are both set to the request moment; the resulting data arrives
            // later through the status-changed messages.
            lock (healthCheckData)
            {
                // These fields are written under the snapshot lock, so a concurrent clone sees
                // both or neither.
                healthCheckData.CheckStartTime = now;
                healthCheckData.CheckEndTime = now;
            }

            // The detail refresh is optional and skipped when the export is absent. The record
            // status refresh is always requested.
            if (_HCUpdateVideoDetailStatus != null)
            {
                _HCUpdateVideoDetailStatus(ptrHandle);
            }
            _HCUpdateRecordStatus(ptrHandle);

            // Marks the request time, not completion; StatusUpdated compares this against
            // connectRequestedTime.
            statusUpdatedTime = now;
        }

        #region UnmanagedDelegates

        /// <summary>
        /// Each property here resolves its export by name through GetProcAddress on every access
        /// and casts the result to the matching delegate type. None of them keeps the result, and
        /// the null checks in OnMessageHandler depend on an absent export yielding null.
        /// </summary>
        protected HCGetChannelCountDelegate _HCGetChannelCount
        {
            get 
            { 
                return (HCGetChannelCountDelegate)
                    GetProcAddress("HCGetChannelCount", typeof(HCGetChannelCountDelegate)); 
            }
        }

        protected HCGetVideoStatusDelegate _HCGetVideoStatus
        {
            get
            {
                return (HCGetVideoStatusDelegate)
                    GetProcAddress("HCGetVideoStatus", typeof(HCGetVideoStatusDelegate));
            }
        }

        protected HCGetArchiveCountDelegate _HCGetArchiveCount
        {
            get
            {
                return (HCGetArchiveCountDelegate)
                    GetProcAddress("HCGetArchiveCount", typeof(HCGetArchiveCountDelegate));
            }
        }

        protected HCGetArchiveStatusDelegate _HCGetArchiveStatus
        {
            get
            {
                return (HCGetArchiveStatusDelegate)
                    GetProcAddress("HCGetArchiveStatus", typeof(HCGetArchiveStatusDelegate));
            }
        }

        protected HCUpdateRecordStatusDelegate _HCUpdateRecordStatus
        {
            get
            {
                return (HCUpdateRecordStatusDelegate)
                    GetProcAddress("HCUpdateRecordStatus", typeof(HCUpdateRecordStatusDelegate));
            }
        }

        protected HCGetTotalRecordRangeDelegate _HCGetTotalRecordRange
        {
            get
            {
                return (HCGetTotalRecordRangeDelegate)
                    GetProcAddress("HCGetTotalRecordRange", typeof(HCGetTotalRecordRangeDelegate));
            }
        }

        protected HCGetSystemInfoDelegate _HCGetSystemInfo
        {
            get
            {
                return (HCGetSystemInfoDelegate)
                    GetProcAddress("HCGetSystemInfo", typeof(HCGetSystemInfoDelegate));
            }
        }

        protected HCUpdateVideoDetailStatusDelegate _HCUpdateVideoDetailStatus
        {
            get
            {
                return (HCUpdateVideoDetailStatusDelegate)
                    GetProcAddress("HCUpdateVideoDetailStatus", typeof(HCUpdateVideoDetailStatusDelegate));
            }
        }

        protected HCGetVideoDetailStatusDelegate _HCGetVideoDetailStatus
        {
            get
            {
                return (HCGetVideoDetailStatusDelegate)
                    GetProcAddress("HCGetVideoDetailStatus", typeof(HCGetVideoDetailStatusDelegate));
            }
        }

        protected HCIsSupportDelegate _HCIsSupport
        {
            get
            {
                return (HCIsSupportDelegate)
                    GetProcAddress("HCIsSupport", typeof(HCIsSupportDelegate));
            }
        }

        #endregion

        #region UnmanagedDelegateTypes

        /// <summary>
        /// Returns the channel count that bounds the zero-based indexes passed to HCGetVideoStatus
        /// and HCGetVideoDetailStatus.
        /// </summary>
        protected delegate int HCGetChannelCountDelegate(IntPtr handle);
        /// <summary>
        /// The channel argument is the zero-based index, not ChannelNo.
        /// </summary>
        protected delegate void HCGetVideoStatusDelegate(IntPtr handle, int channel, 
            ref HCVideoStatus status);
        protected delegate int HCGetArchiveCountDelegate(IntPtr handle);
        protected delegate void HCGetArchiveStatusDelegate(IntPtr handle, int channel, 
            ref HCArchiveStatus status);
        protected delegate void HCUpdateRecordStatusDelegate(IntPtr handle);
        protected delegate void HCGetTotalRecordRangeDelegate(IntPtr handle, 
            ref HCRecordRange range);
        protected delegate void HCGetSystemInfoDelegate(IntPtr handle,
            ref HCSystemInfo info);
        protected delegate void HCUpdateVideoDetailStatusDelegate(IntPtr handle);
        protected delegate void HCGetVideoDetailStatusDelegate(IntPtr handle, int channel,
            ref HCVideoDetailStatus status);
        /// <summary>
        /// The bool return uses default delegate marshalling, which treats it as a four-byte Win32
        /// BOOL.
        /// </summary>
        protected delegate bool HCIsSupportDelegate(IntPtr handle, Capability function);


        #endregion

        #region UnmanagedStructure

        /// <summary>
        /// Pack = 1 with sequential fields, and each bool marshalled as a four-byte BOOL.
        /// Marshal.SizeOf therefore gives 4 + 4 + 4 + 4 = 16, the StructSize the handler sends.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        protected struct HCVideoStatus
        {
            public int StructSize;

            [MarshalAs(UnmanagedType.Bool)]
            public bool IsActive;

            [MarshalAs(UnmanagedType.Bool)]
            public bool IsVideoLoss;

            [MarshalAs(UnmanagedType.Bool)]
            public bool IsRecordFail;
        }

        /// <summary>
        /// Same layout rules as HCVideoStatus: one int and two four-byte BOOLs, so StructSize is
        /// 12.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        protected struct HCArchiveStatus
        {
            public int StructSize;

            [MarshalAs(UnmanagedType.Bool)]
            public bool IsDiskBad;

            [MarshalAs(UnmanagedType.Bool)]
            public bool IsTemperatureAbnormal;
        }

        /// <summary>
        /// With Pack = 1 there is no padding before the 64-bit fields. StructSize is 4 + 8 + 8 =
        /// 20.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        protected struct HCRecordRange
        {
            public int StructSize;
            public Int64 StartTime;
            public Int64 EndTime;

            /// <summary>
            /// Both ends must be nonzero. For example, StartTime 0 with EndTime 3600 gives false,
            /// and both record times are then set to DateTime.MinValue.
            /// </summary>
            public bool HaveValue
            {
                get 
                { 
                    return this.StartTime != 0 && this.EndTime != 0; 
                }
            }
        }

        /// <summary>
        /// The struct uses the default Ansi character set, so the 20-character Version buffer takes
        /// 20 bytes and StructSize is 24.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        protected struct HCSystemInfo
        {
            public int StructSize;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string Version;
        }        
        
        /// <summary>
        /// Fields are laid out in order with no padding: StructSize, two four-byte BOOLs,
        /// WritingFps, a 20-byte Ansi CodecType buffer, then width and height. Marshal.SizeOf
        /// therefore gives 44.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        protected struct HCVideoDetailStatus
        {
            public int StructSize;

            [MarshalAs(UnmanagedType.Bool)]
            public bool IsContinuous;

            [MarshalAs(UnmanagedType.Bool)]
            public bool IsEvent;

            public int WritingFps;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string CodecType;

            public int VideoWidth;
            public int VideoHeight;
        }

        #endregion

    }
}
