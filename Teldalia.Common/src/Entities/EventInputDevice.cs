/*
 * Maps one row of the EventInputDevices table, which links a camera to a device by two integer
 * keys, onto an entity that can be filled from a data reader, serialized and edited. Each column
 * setter checks IsEditable and does nothing when the value is unchanged. Otherwise it records the
 * change for tracking, sets the field's own flag and EntityChanged, and raises PropertyChanged.
 * The Camera and Device properties read the related entity from DataStore by its key and cache it
 * along with a refresh time. Writing a key resets that time, and a key of zero drops the cached
 * object. ResetChangeFlags clears the per-field flags and EntityChanged together, which
 * deserialization uses to restore a loaded state.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Teldalia.Common.Data;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("EventInputDevices")]
    public partial class EventInputDevice : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable
    {
        public const string TypeName = "EventInputDevice";

        /// <summary>
        /// Time stamps for the cached Camera and Device. MinValue is their starting point, and both
        /// the key setters and ResetRelatedRefreshTimes put them back to it.
        /// </summary>
        private System.DateTime _CameraUpdatedTime = DateTime.MinValue;
        private System.DateTime _DeviceUpdatedTime = DateTime.MinValue;

        #region Constructors & Deserialization Constructors
        public EventInputDevice()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Assigns the keys straight to the fields, so construction sets no change flags and raises
        /// no PropertyChanged events.
        /// </summary>
        public EventInputDevice(int __CameraID, int __DeviceID)
        {
            CustomConstructor();
            _CameraID = __CameraID;
            _DeviceID = __DeviceID;
        }

        public EventInputDevice(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Entries are copied into a dictionary so that each optional column can be tested with
            // ContainsKey. GetObjectData leaves out columns whose value is zero, so a record saved
            // with CameraID 0 has no CameraID entry, and the field keeps its default 0 here.
            System.Collections.Generic.Dictionary<string, object> entries = new System.Collections.Generic.Dictionary<string, object>();
            foreach (System.Runtime.Serialization.SerializationEntry entry in info)
            {
                entries[entry.Name] = entry.Value;
            }
            // Each column is restored in its own try block. An entry that Convert.ChangeType
            // cannot turn into an int leaves only that field at its default, and the rest still
            // load.
            try
            {
                if (entries.ContainsKey("EventInputDeviceID"))
                {
                    _EventInputDeviceID = (int)Convert.ChangeType(entries["EventInputDeviceID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (entries.ContainsKey("CameraID"))
                {
                    _CameraID = (int)Convert.ChangeType(entries["CameraID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (entries.ContainsKey("DeviceID"))
                {
                    _DeviceID = (int)Convert.ChangeType(entries["DeviceID"], typeof(int));
                }
            }
            catch { }

            // Unlike the columns, EntityChanged is read without a key check; GetObjectData writes
            // it on every call.
            bool entityChanged = (bool)Convert.ChangeType(entries["EntityChanged"], typeof(bool));
            this.EntityChanged = entityChanged;
            RestoreCustomObjectData(entries);
            // Flags are cleared after the restore, so a deserialized record reports no per-field
            // changes; EntityChanged is then set back to the value that was read.
            ResetChangeFlags();
            this.EntityChanged = entityChanged;
        }

        /// <summary>
        /// Writes fields to serialization info
        /// </summary>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Zero-valued keys are skipped. The deserialization constructor treats a missing entry
            // as zero, so the round trip still yields the same values.
            if (_EventInputDeviceID != default(int))
            {
                info.AddValue("EventInputDeviceID", _EventInputDeviceID);
            }
            if (_CameraID != default(int))
            {
                info.AddValue("CameraID", _CameraID);
            }
            if (_DeviceID != default(int))
            {
                info.AddValue("DeviceID", _DeviceID);
            }

            info.AddValue("EntityChanged", this.EntityChanged);
            // Custom data is added after the generated entries and is read back by
            // RestoreCustomObjectData from the same dictionary.
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Fields are set directly rather than through the setters, so loading raises no events and
        /// sets no change flags. If a column is missing or holds DBNull, its cast throws; the
        /// exception is caught, and the field keeps the value it had.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _EventInputDeviceID = (int)dr["EventInputDeviceID"];
            }
            catch { }
            try
            {
                _CameraID = (int)dr["CameraID"];
            }
            catch { }
            try
            {
                _DeviceID = (int)dr["DeviceID"];
            }
            catch { }

            // Runs after all columns are read, so the custom hook sees the loaded key values.
            this.CustomLoadFromReader();
        }

        #endregion

        /// <summary>
        /// Returns both related-entity times to MinValue, the same state a new instance or a key
        /// change gives, before the custom reset runs.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _CameraUpdatedTime = DateTime.MinValue;
            _DeviceUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        public override EntityType EntityType
        {
            get { return EntityType.EventInputDevice; }
        }


        [DataColumn(
            ColIndex = 0,
            SqlDataType = System.Data.SqlDbType.Int,
            AllowNull = false,
            IsPrimaryKey = true,
            IsIdentity = true)]
        public int EventInputDeviceID
        {
            get { return _EventInputDeviceID; }
            set
            {
                // Setter order is: editability check, equality test, tracking while the old value
                // is still in place, then assignment, flag and notification. Setting the same
                // value is a no-op with no event.
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                if (_EventInputDeviceID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("EventInputDeviceID", _EventInputDeviceID, value);
                    }
                    EntityChanged = true;
                    _EventInputDeviceID = value;
                    _EventInputDeviceIDChanged = true;
                    OnPropertyChanged("EventInputDeviceID");
                }
            }
        }
        private int _EventInputDeviceID;
        private bool _EventInputDeviceIDChanged;
        public bool EventInputDeviceIDChanged()
        {
            return _EventInputDeviceIDChanged;
        }

        /// <summary>
        /// Overrideable function to expose the Id of the object
        /// </summary>
        public override int ID
        {
            get
            {
                return _EventInputDeviceID;
            }
            // Accepts a value only while the key is zero or negative. For example, setting 0 to 57
            // works and calls OnIdChanged(57), but a later set to 58 throws
            // InvalidRequestException. It writes the field directly and does not itself check
            // IsEditable, track the change or set EventInputDeviceIDChanged.
            set
            {
                if (_EventInputDeviceID <= 0)
                {
                    _EventInputDeviceID = value;
                    this.OnIdChanged(value);
                }
                else
                {
                    throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "EventInputDevice", "attempt to change ID value");
                }
            }
        }

        [DataColumn(
            ColIndex = 1,
            SqlDataType = System.Data.SqlDbType.Int,
            AllowNull = false,
            ForeignType = typeof(Camera),
            OnUpdate=RelationActions.NoAction,
            OnDelete=RelationActions.Cascade)]
        public int CameraID
        {
            get { return _CameraID; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                if (_CameraID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("CameraID", _CameraID, value);
                    }
                    EntityChanged = true;
                    _CameraID = value;
                    _CameraIDChanged = true;
                    // Clearing the refresh time makes the next Camera read run
                    // CheckEntityChangedTime from MinValue again for the new key. A zero key also
                    // drops the cached object, because the getter never fetches for a non-positive
                    // key.
                    _CameraUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Camera = null;
                    OnPropertyChanged("CameraID");
                }
            }
        }
        private int _CameraID;
        private bool _CameraIDChanged;
        public bool CameraIDChanged()
        {
            return _CameraIDChanged;
        }

        /// <summary>
        /// This is a Foreign object that represents the
        /// concept that an EventInputDevice instance
        /// is defined by zero or one Cameras.
        /// This code will automatically
        /// fetch the parent foreign object in the case
        /// that the object isn't loaded.
        /// </summary>
        [ForeignKey("CameraID", typeof(Camera))]
        public Camera Camera
        {
            get
            {
                DateTime updatedTime = _CameraUpdatedTime;
                // The fetch runs only when there is a DataStore, the key is positive, and
                // CheckEntityChangedTime returns true. The time it writes back through ref is
                // stored for the next comparison. With key 0 the getter returns whatever is
                // cached, which the key setter has nulled.
                if (DataStore != null && _CameraID > 0 && CheckEntityChangedTime<Camera>(ref updatedTime))
                {
                    _Camera = DataStore.FindEntityByID<Camera>(_CameraID);
                    _CameraUpdatedTime = updatedTime;
                }
                return _Camera;
            }
            set
            {
                // The CameraID setter runs first; it clears the cache when the ID becomes zero and
                // sets the refresh time back to MinValue, so the next get still fetches from the
                // store for a positive key. The object is cached after it.
                CameraID = (value == null) ? 0 : value.ID;
                _Camera = value;
            }
        }
        /// <summary>
        /// Not serialized, so a deserialized instance starts with no cached Camera and with
        /// _CameraUpdatedTime at its MinValue initializer.
        /// </summary>
        [NonSerialized] private Camera _Camera;

        [DataColumn(
            ColIndex = 2,
            SqlDataType = System.Data.SqlDbType.Int,
            AllowNull = false,
            ForeignType = typeof(Device),
            OnUpdate=RelationActions.NoAction,
            OnDelete=RelationActions.Cascade)]
        public int DeviceID
        {
            get { return _DeviceID; }
            set
            {
                if (IsEditable == false) { throw new System.InvalidOperationException("Can't edit item."); }

                if (_DeviceID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DeviceID", _DeviceID, value);
                    }
                    EntityChanged = true;
                    _DeviceID = value;
                    _DeviceIDChanged = true;
                    // Same reset as for CameraID: the Device getter restarts its refresh check,
                    // and key 0 drops the cached Device.
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Device = null;
                    OnPropertyChanged("DeviceID");
                }
            }
        }
        private int _DeviceID;
        private bool _DeviceIDChanged;
        public bool DeviceIDChanged()
        {
            return _DeviceIDChanged;
        }

        /// <summary>
        /// This is a Foreign object that represents the
        /// concept that an EventInputDevice instance
        /// is defined by zero or one Devices.
        /// This code will automatically
        /// fetch the parent foreign object in the case
        /// that the object isn't loaded.
        /// </summary>
        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get
            {
                DateTime updatedTime = _DeviceUpdatedTime;
                // Fetches by DeviceID under the same three conditions as the Camera getter, and
                // stores the refreshed time.
                if (DataStore != null && _DeviceID > 0 && CheckEntityChangedTime<Device>(ref updatedTime))
                {
                    _Device = DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = updatedTime;
                }
                return _Device;
            }
            set
            {
                // A null Device maps to key 0. If value.ID equals the current key, the key setter
                // does nothing, the refresh time is kept, and only the cached object is replaced.
                DeviceID = (value == null) ? 0 : value.ID;
                _Device = value;
            }
        }
        [NonSerialized] private Device _Device;



        public EventInputDevice Clone()
        {
            return (EventInputDevice)base.Clone();
        }

        /// <summary>
        /// Clears the generated flags first, then the custom ones. The deserialization constructor
        /// relies on this clearing EntityChanged, which it then sets back.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            _EventInputDeviceIDChanged = false;
            _CameraIDChanged = false;
            _DeviceIDChanged = false;
        }

        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            EventInputDevice entity = obj as EventInputDevice;
            if (entity != null)
            {
                // Compares the key and both foreign keys; the cached Camera and Device objects
                // take no part. A null or other-typed argument gives false, and custom fields are
                // compared only when includeCustomFields is true.
                if (
                    EventInputDeviceID == entity.EventInputDeviceID &&
                    CameraID == entity.CameraID &&
                    DeviceID == entity.DeviceID)
                {
                    if (!includeCustomFields) return true;
                    return (AreCustomFieldsEqual(obj));
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
    }
}
