/*
 * Holds one video device's recording and signal status as loaded from a data reader row, where
 * each column is read in its own try block so a missing or wrongly typed column leaves only that
 * field untouched. The related Device is looked up lazily from DataStore by DeviceID, and the
 * cached copy is refreshed only when the base class's CheckEntityChangedTime reports a change
 * since the stored update time. The Local* properties turn stored times into local time but pass
 * DateTime.MinValue through unchanged as the empty marker. The object also serves as a tree node
 * with an undefined node type, empty text, no children, and RecordingStatusID as its node ID.
 */
using System;
using System.Data;
using System.Data.SqlTypes;


using Teldalia.Common.Entities;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;

namespace Teldalia.Common.Logs
{
    // This is the video status table. A videostatus
    // stores the status of all video devices monitored
    // by this system.

    public class VideoStatus: TeldaliaBase, ITeldaliaTreeNode
    {
        /// <summary>
        /// These defaults matter because any column whose read throws in LoadFromDataReader leaves
        /// its field unchanged, so a fresh instance keeps zero, false or DateTime.MinValue for it.
        /// </summary>
        private int _RecordingStatusID = 0;
        private int _HealthCheckID = 0;
        private int _DeviceID = 0;
        private bool _IsContinuous = false;
        private bool _IsEvent = false;
        private DateTime _RecordedStartTime = DateTime.MinValue;
        private DateTime _RecordedEndTime = DateTime.MinValue;
        private int _StreamingFps = 0;
        private long _StreamingBps = 0;
        private int _WritingFps = 0;
        private long _WritingBps = 0;
        private long _RecordedSize = 0;
        private int _CodecType = 0;
        private int _VideoWidth = 0;
        private int _VideoHeight = 0;
        private DateTime _DateTimeChecked = DateTime.MinValue;
        private bool _IsRecordingFailed = false;
        private int _SignalStatusID = 0;
        private bool _IsSignalFailed = false;

        /// <summary>
        /// Cached Device that the Device getter rebuilds when needed; it is excluded from
        /// serialization.
        /// </summary>
        [NonSerialized]
        private Device _Device = null;
        /// <summary>
        /// Last update time handed to CheckEntityChangedTime to decide whether _Device is stale; it
        /// starts at MinValue and is excluded from serialization.
        /// </summary>
        [NonSerialized]
        private DateTime _DeviceUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// A new Guid is created per instance and exposed only through ITeldaliaTreeNode.Guid.
        /// </summary>
        private Guid _Guid = Guid.NewGuid();
        // Initialize a videostatus instance.
        public VideoStatus()
        {}

        /// <summary>
        /// Reports EntityType.None rather than any specific entity kind.
        /// </summary>
        public override Teldalia.Common.Entities.EntityType EntityType
        {
            get { return EntityType.None; }
        }


        /// <summary>
        /// The base ID is fixed at 0 and assignments are ignored; RecordingStatusID holds the row's
        /// identity and is what the tree node ID returns.
        /// </summary>
        public override int ID 
        {
            get { return 0; }
            set { /* do nothing */ }
        }

        // The ID of this video status object.
        public int RecordingStatusID
        {
            get { return _RecordingStatusID; }
            set { _RecordingStatusID = value; }
        }

        // The ID of the healthcheck object.
        public int HealthCheckID
        {
            get { return _HealthCheckID; }
            set { _HealthCheckID = value; }
        }

        // The ID of the Device.
        public int DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }

        // Whether this device is a continuous one.
        public bool IsContinuous
        {
            get { return _IsContinuous; }
            set { _IsContinuous = value; }
        }

        // Whether this device is an event one.
        public bool IsEvent
        {
            get { return _IsEvent; }
            set { _IsEvent = value; }
        }

        // The recording start time.
        public DateTime RecordedStartTime
        {
            get { return _RecordedStartTime; }
            set { _RecordedStartTime = value; }
        }

        // The recording end time.
        public DateTime RecordedEndTime
        {
            get { return _RecordedEndTime; }
            set { _RecordedEndTime = value; }
        }

        // The current streaming fps.
        public int StreamingFps
        {
            get { return _StreamingFps; }
            set { _StreamingFps = value; }
        }

        // The current streaming bps.
        public long StreamingBps
        {
            get { return _StreamingBps; }
            set { _StreamingBps = value; }
        }

        // The current writing fps.
        public int WritingFps
        {
            get { return _WritingFps; }
            set { _WritingFps = value; }
        }

        // The current writing bps.
        public long WritingBps
        {
            get { return _WritingBps; }
            set { _WritingBps = value; }
        }

        // The recorded video file size.
        public long RecordedSize
        {
            get { return _RecordedSize; }
            set { _RecordedSize = value; }
        }

        // The codec type.
        public int CodecType
        {
            get { return _CodecType; }
            set { _CodecType = value; }
        }

        // The video width.
        public int VideoWidth
        {
            get { return _VideoWidth; }
            set { _VideoWidth = value; }
        }

        // The video height.
        public int VideoHeight
        {
            get { return _VideoHeight; }
            set { _VideoHeight = value; }
        }

        // The date and time the device was checked by the system.
        public DateTime DateTimeChecked
        {
            get { return _DateTimeChecked; }
            set { _DateTimeChecked = value; }
        }

        // Whether the device was failed to record.
        public bool IsRecordingFailed
        {
            get { return _IsRecordingFailed; }
            set { _IsRecordingFailed = value; }
        }

        // The signal status id.
        public int SignalStatusID
        {
            get { return _SignalStatusID; }
            set { _SignalStatusID = value; }
        }

        // Whether the signal inputting to the device failed.
        public bool IsSignalFailed
        {
            get { return _IsSignalFailed; }
            set { _IsSignalFailed = value; }
        }

        public Device Device
        {
            get
            {
                // Works on a local copy so _DeviceUpdatedTime advances only together with a
                // successful FindEntityByID.
                DateTime updateTime = _DeviceUpdatedTime;
                // Thanks to short-circuiting, CheckEntityChangedTime is not called unless a
                // DataStore exists and DeviceID is positive; otherwise the cached value is
                // returned.
                if (DataStore != null && _DeviceID > 0
                    && CheckEntityChangedTime<Device>(ref updateTime))
                {
                    _Device = DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = updateTime;
                }
                // Can be null, for example when DeviceID is 0 or no DataStore is set and nothing
                // was cached before.
                return _Device;
            }
        }

        /// <summary>
        /// The empty catches let one bad column fail without stopping the rest. Casts are exact, so
        /// a boxed type that differs from the cast throws and keeps the old value. For example, if
        /// the reader has no CodecType column, _CodecType stays as it was while later columns still
        /// load.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            // RecordingStatusID
            try
            {
                // There is no DBNull check here: a null value makes the int cast throw, so the
                // field keeps its previous value.
                _RecordingStatusID = (int)dr["RecordingStatusID"];
            }
            catch { }

            // HealthCheckID
            try
            {
                // A DBNull value maps to 0, the same "none" value the field starts with.
                _HealthCheckID = dr["HealthCheckID"] == DBNull.Value ?
                    0 : (int)dr["HealthCheckID"];
            }
            catch { }

            // DeviceID
            try
            {
                _DeviceID = dr["DeviceID"] == DBNull.Value ?
                    0 : (int)dr["DeviceID"];
            }
            catch { }
            
            // IsContinuous
            try
            {
                // A DBNull value reads as false. Otherwise Convert.ToBoolean accepts a bool or a
                // numeric value, where nonzero becomes true.
                _IsContinuous = dr["IsContinuous"] != DBNull.Value && Convert.ToBoolean(dr["IsContinuous"]);
            }
            catch { }

            // IsEvent
            try
            {
                _IsEvent = dr["IsEvent"] != DBNull.Value && Convert.ToBoolean(dr["IsEvent"]);
            }
            catch { }

            // RecordedStartTime
            try
            {
                // Both DBNull and SqlDateTime.MinValue, the smallest value a SQL datetime can
                // hold, become DateTime.MinValue. This keeps the single empty marker that
                // LocalRecordedStartTime tests for.
                _RecordedStartTime =
                    dr["RecordedStartTime"] != DBNull.Value &&
                    (DateTime)dr["RecordedStartTime"] !=
                    SqlDateTime.MinValue.Value ?
                    (DateTime)dr["RecordedStartTime"] :
                    DateTime.MinValue;
            }
            catch { }
            
            // RecordedEndTime
            try
            {
                // Same normalisation as the start time: DBNull or the SQL minimum becomes
                // DateTime.MinValue.
                _RecordedEndTime =
                    dr["RecordedEndTime"] != DBNull.Value &&
                    (DateTime)dr["RecordedEndTime"] !=
                    SqlDateTime.MinValue.Value ?
                    (DateTime)dr["RecordedEndTime"] :
                    DateTime.MinValue;
            }
            catch { }
            
            // StreamingFps
            try
            {
                _StreamingFps = dr["StreamingFps"] == DBNull.Value ?
                    0 : (int)dr["StreamingFps"];
            }
            catch { }
            
            // StreamingBps
            try
            {
                // The long cast only succeeds if the column is boxed as Int64; an Int32 value
                // throws and leaves the field unchanged.
                _StreamingBps = dr["StreamingBps"] == DBNull.Value ?
                    0 : (long)dr["StreamingBps"];
            }
            catch { }
            
            // WritingFps
            try
            {
                _WritingFps = dr["WritingFps"] == DBNull.Value ?
                    0 : (int)dr["WritingFps"];
            }
            catch { }
            
            // WritingBps
            try
            {
                _WritingBps = dr["WritingBps"] == DBNull.Value ?
                    0 : (long)dr["WritingBps"];
            }
            catch { }
            
            // RecordedSize
            try
            {
                _RecordedSize = dr["RecordedSize"] == DBNull.Value ?
                    0 : (long)dr["RecordedSize"];
            }
            catch { }
            
            // CodecType
            try
            {
                _CodecType = dr["CodecType"] == DBNull.Value ?
                    0 : (int)dr["CodecType"];
            }
            catch { }
            
            // VideoWidth
            try
            {
                _VideoWidth = dr["VideoWidth"] == DBNull.Value ?
                    0 : (int)dr["VideoWidth"];
            }
            catch { }

            // VideoHeight
            try
            {
                _VideoHeight = dr["VideoHeight"] == DBNull.Value ?
                    0 : (int)dr["VideoHeight"];
            }
            catch { }
            
            // DateTimeChecked
            try
            {
                // Only the SQL minimum is mapped to DateTime.MinValue here. A DBNull value makes
                // the cast throw, so the field keeps its previous value.
                _DateTimeChecked = (DateTime)dr["DateTimeChecked"] == SqlDateTime.MinValue.Value ?
                    DateTime.MinValue : (DateTime)dr["DateTimeChecked"];
            }
            catch { }
            
            // IsRecordingFailed
            try
            {
                // Convert.ToBoolean throws on DBNull, so a null column leaves _IsRecordingFailed
                // unchanged instead of setting it to false.
                _IsRecordingFailed = Convert.ToBoolean(dr["IsRecordingFailed"]);
            }
            catch { }
            
            // SignalStatusID
            try
            {
                _SignalStatusID = dr["SignalStatusID"] == DBNull.Value ?
                    0 : (int)dr["SignalStatusID"];
            }
            catch { }
            
            // IsSignalFailed
            try
            {
                _IsSignalFailed = dr["IsSignalFailed"] != DBNull.Value &&
                    Convert.ToBoolean(dr["IsSignalFailed"]);
            }
            catch { }
        }

        /// <summary>
        /// Left empty because this class keeps no change flags to reset.
        /// </summary>
        public override void ResetChangeFlags()
        {
        }


        /// <summary>
        /// MinValue is returned as is, because ToLocalTime treats an unspecified kind as UTC and
        /// would shift the marker forward in zones ahead of UTC, so callers could no longer
        /// recognise it as empty. Non-empty values are assumed to be UTC.
        /// </summary>
        public DateTime LocalRecordedStartTime
        {
            get
            {
                if (RecordedStartTime == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }
                return RecordedStartTime.ToLocalTime();
            }
        }

        /// <summary>
        /// Same conversion as LocalRecordedStartTime, applied to RecordedEndTime.
        /// </summary>
        public DateTime LocalRecordedEndTime
        {
            get
            {
                if (RecordedEndTime == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }
                return RecordedEndTime.ToLocalTime();
            }
        }

        /// <summary>
        /// Same conversion applied to DateTimeChecked, keeping the MinValue marker intact.
        /// </summary>
        public DateTime LocalDateTimeChecked
        {
            get
            {
                if (DateTimeChecked == DateTime.MinValue)
                {
                    return DateTime.MinValue;
                }
                return DateTimeChecked.ToLocalTime();
            }
        }

        /// <summary>
        /// Returns an empty string when no Device resolves. Each read of Device can run the change
        /// check and a store lookup, and this getter reads it twice.
        /// </summary>
        public string DeviceName
        {
            get
            {
                if (Device == null)
                {
                    return string.Empty;
                }
                return Device.DisplayText;
            }
        }



        #region ITeldaliaTreeNode and it explicit interface member implementations

        /// <summary>
        /// Both the node type and the image type are Undefined, so tree code gets no specific kind
        /// for this record.
        /// </summary>
        TeldaliaNodeType ITeldaliaTreeNode.GetNodeType()
        {
            return TeldaliaNodeType.Undefined;
        }

        TeldaliaNodeType ITeldaliaTreeNode.GetImageType()
        {
            return TeldaliaNodeType.Undefined;
        }

        Guid ITeldaliaTreeNode.Guid
        {
            get { return _Guid; }
        }

        /// <summary>
        /// The tree ID comes from RecordingStatusID, unlike the base ID, which always returns 0.
        /// </summary>
        int ITeldaliaTreeNode.ID
        {
            get
            {
                return _RecordingStatusID;
            }
        }

        /// <summary>
        /// Tree display text is always empty; the device's own text is available through DeviceName
        /// instead.
        /// </summary>
        string ITeldaliaTreeNode.DisplayText
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// The node has no children: the getter returns null, not an empty list, and the setter
        /// discards whatever it is given.
        /// </summary>
        SortedBindingList<ITeldaliaTreeNode> ITeldaliaTreeNode.ChildNodes
        {
            get
            {
                return null;
            }
            set
            {
                /* do nothing */
            }
        }

        #endregion

    }
}
