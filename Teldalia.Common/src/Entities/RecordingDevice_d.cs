/*
 * Stores a link between one Device and one RecordingSpace as a RecordingDevices row, keeping only
 * their integer IDs and resolving the linked objects on demand from DataStore. Rows come in
 * through LoadFromDataReader or the serialization constructor, and neither sets change flags.
 * Edits go through the property setters, which enforce IsEditable, record the change and clear the
 * cached link. Each foreign key has a cached object and a refresh time, and the navigation getters
 * reload the object when CheckEntityChangedTime reports a newer time. Serialization writes the IDs
 * but not the cached objects.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Teldalia.Common.Data;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("RecordingDevices")]
    public partial class RecordingDevice : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "RecordingDevice";
        private Int32 _RecordingDeviceID;
        private Int32 _DeviceID;
        /// <summary>
        /// The cached Device is left out of serialization, so after deserializing it can only come
        /// back through the Device getter's lookup by _DeviceID.
        /// </summary>
        [NonSerialized]
        private Device _Device;
        private Int32 _RecordingSpaceID;
        /// <summary>
        /// This stays at DateTime.MinValue until a lookup in the Device getter stores the time
        /// produced by CheckEntityChangedTime.
        /// </summary>
        private DateTime _DeviceUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private RecordingSpace _RecordingSpace;
        private DateTime _RecordingSpaceUpdatedTime = DateTime.MinValue;

        #region Constructors
        public RecordingDevice()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Both foreign keys are set directly, bypassing the setters, so IsEditable, tracking and
        /// change flags play no part. Anything CustomConstructor puts in these fields is
        /// overwritten.
        /// </summary>
        public RecordingDevice(
            Int32 __DeviceID, 
            Int32 __RecordingSpaceID)
            
        {
            CustomConstructor();
            _DeviceID = __DeviceID; 
            _RecordingSpaceID = __RecordingSpaceID; 
        }


        // this constructor is used during serialization.
        public RecordingDevice(SerializationInfo info, StreamingContext context)
        {
            // The entries are copied into a dictionary so each key can be tested with ContainsKey.
            // An ID that GetObjectData left out because it was 0 keeps its default of 0.
            Dictionary<string, object> infoValues = new Dictionary<string, object>();

            foreach (SerializationEntry infoValue in info)
            {
                infoValues[infoValue.Name] = infoValue.Value;
            }

            // Each ID is converted in its own try block, so a value that fails conversion leaves
            // only that field at 0 while the others are still restored.
            try { if (infoValues.ContainsKey("RecordingDeviceID")) _RecordingDeviceID = (Int32)Convert.ChangeType(infoValues["RecordingDeviceID"], typeof(Int32)); } catch { }
            try { if (infoValues.ContainsKey("DeviceID")) _DeviceID = (Int32)Convert.ChangeType(infoValues["DeviceID"], typeof(Int32)); } catch { }
            try { if (infoValues.ContainsKey("RecordingSpaceID")) _RecordingSpaceID = (Int32)Convert.ChangeType(infoValues["RecordingSpaceID"], typeof(Int32)); } catch { }
            // EntityChanged must be present: it is read without a ContainsKey test or try block,
            // so a stream lacking it makes the constructor throw KeyNotFoundException.
            Boolean entityChanged = (Boolean)Convert.ChangeType(infoValues["EntityChanged"], typeof(Boolean));
            EntityChanged = entityChanged;
            RestoreCustomObjectData(infoValues);

            // Restoring fields through the backing variables sets no change flags, but the flags
            // are still reset; EntityChanged then takes back the value read from the stream.
            ResetChangeFlags();
            EntityChanged = entityChanged;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Zero IDs are omitted. Example: an unsaved link with RecordingDeviceID 0, DeviceID 5
            // and RecordingSpaceID 9 writes only DeviceID and RecordingSpaceID, and reading it
            // back leaves RecordingDeviceID at 0.
            if (_RecordingDeviceID != 0) info.AddValue("RecordingDeviceID", _RecordingDeviceID);
            if (_DeviceID != 0) info.AddValue("DeviceID", _DeviceID);
            if (_RecordingSpaceID != 0) info.AddValue("RecordingSpaceID", _RecordingSpaceID);

            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }

        #endregion // Constructors

        #region LoadFromReader
        /// <summary>
        /// Backing fields are written directly, so no change flags or property-changed events
        /// result. A column that is missing or can't be cast to Int32, such as a DBNull, is
        /// swallowed and leaves the field at its earlier value.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try { _RecordingDeviceID = (Int32)dr["RecordingDeviceID"]; }
            catch { }
            try { _DeviceID = (Int32)dr["DeviceID"]; }
            catch { }
            try { _RecordingSpaceID = (Int32)dr["RecordingSpaceID"]; }
            catch { }

            CustomLoadFromReader();
        }

        /// <summary>
        /// Both refresh times go back to DateTime.MinValue, so the next Device or RecordingSpace
        /// lookup compares against the oldest time rather than the last stored one.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _DeviceUpdatedTime = DateTime.MinValue;
            _RecordingSpaceUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }
        #endregion // LoadFromReader

        #region Properties
        /// <summary>
        /// Assignment works only while the current ID is 0 or negative, and it writes the field
        /// without IsEditable, tracking or change flags. Example: ID 0 set to 42 raises
        /// OnIdChanged(42), and then setting 43 throws InvalidRequestException.
        /// </summary>
        public override Int32 ID
        {
            get { return _RecordingDeviceID; }
            set
            {
                if (_RecordingDeviceID <= 0)
                {
                    _RecordingDeviceID = value;
                    OnIdChanged(value);
                }
                else
                    throw new Exceptions.InvalidRequestException(
                        Exceptions.SeverityLevel.Critical,
                        Exceptions.LoggingLevel.Production,
                        "RecordingDevice", "attempt to change ID value");
            }
        }
        #endregion // properties

        #region Clone
        /// <summary>
        /// Hides the base Clone and casts its result, so the cast throws InvalidCastException if
        /// the base returns anything other than a RecordingDevice.
        /// </summary>
        public new RecordingDevice Clone()
        {
            return (RecordingDevice)base.Clone();
        }
        #endregion // Clone

        #region Change flags
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _RecordingDeviceIDChanged = false;
            _DeviceIDChanged = false;
            _RecordingSpaceIDChanged = false;
        }
        #endregion // Change flags

        #region Generated Properties
        ///<summary>
        ///RecordingDeviceID
        ///</summary>
        [DataColumn(
            ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 RecordingDeviceID
        {
            get { return _RecordingDeviceID; }
            set
            {
                // This is checked before the equality test, so even assigning the current value
                // throws when the entity is not editable.
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_RecordingDeviceID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("RecordingDeviceID", _RecordingDeviceID, value);

                    EntityChanged = true;
                    _RecordingDeviceID = value;
                    _RecordingDeviceIDChanged = true;
                    
                    OnPropertyChanged("RecordingDeviceID");
                }
    
            }
        }
        bool _RecordingDeviceIDChanged;
        ///<summary>
        ///Returns true if value has changed
        ///</summary>
        public bool RecordingDeviceIDChanged()
        {
            return _RecordingDeviceIDChanged;
        }

        ///<summary>
        ///DeviceID
        ///</summary>
        [DataColumn(
            ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Device),
            OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public Int32 DeviceID
        {
            get { return _DeviceID; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_DeviceID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DeviceID", _DeviceID, value);

                    EntityChanged = true;
                    _DeviceID = value;
                    _DeviceIDChanged = true;
                    // The cleared refresh time makes the next Device read compare against
                    // DateTime.MinValue for the new ID. An ID of 0 also drops the cached object,
                    // because the getter skips the lookup for non-positive IDs and would otherwise
                    // return the old Device.
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0)_Device = null;
                    
                    OnPropertyChanged("DeviceID");
                }
    
            }
        }
        bool _DeviceIDChanged;
        ///<summary>
        ///Returns true if value has changed
        ///</summary>
        public bool DeviceIDChanged()
        {
            return _DeviceIDChanged;
        }

        ///<summary>
        ///RecordingSpaceID
        ///</summary>
        [DataColumn(
            ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(RecordingSpace),
            OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public Int32 RecordingSpaceID
        {
            get { return _RecordingSpaceID; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_RecordingSpaceID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("RecordingSpaceID", _RecordingSpaceID, value);

                    EntityChanged = true;
                    _RecordingSpaceID = value;
                    _RecordingSpaceIDChanged = true;
                    // This is the same reset as for DeviceID: the next RecordingSpace read checks
                    // again for the new ID, and ID 0 drops the cached space.
                    _RecordingSpaceUpdatedTime = DateTime.MinValue;
                    if (value == 0)_RecordingSpace = null;
                    
                    OnPropertyChanged("RecordingSpaceID");
                }
    
            }
        }
        bool _RecordingSpaceIDChanged;
        ///<summary>
        ///Returns true if value has changed
        ///</summary>
        public bool RecordingSpaceIDChanged()
        {
            return _RecordingSpaceIDChanged;
        }

        #endregion // Generated Properties

        #region ForeignKey Properties
        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get
            {
                // The refresh time is copied to a local passed by ref and stored back only when a
                // lookup happens. With no DataStore, or a DeviceID of 0 or less, the cached object
                // is returned as it is.
                DateTime updatedTime = _DeviceUpdatedTime;
                if (DataStore != null && _DeviceID > 0 && CheckEntityChangedTime<Device>(ref updatedTime))
                {
                    _Device = DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = updatedTime;
                }
                return _Device;
            }
            set
            {
                // The object is cached before DeviceID is set through its setter, which applies
                // IsEditable, tracking and change flags and resets the refresh time. The next read
                // may therefore replace this object with one from DataStore, and a null value sets
                // the ID to 0.
                _Device = value;
                DeviceID = value == null ? 0 : value.ID;
            }
        }

        [ForeignKey("RecordingSpaceID", typeof(RecordingSpace))]
        public RecordingSpace RecordingSpace
        {
            get
            {
                DateTime updatedTime = _RecordingSpaceUpdatedTime;
                if (DataStore != null && _RecordingSpaceID > 0 && CheckEntityChangedTime<RecordingSpace>(ref updatedTime))
                {
                    _RecordingSpace = DataStore.FindEntityByID<RecordingSpace>(_RecordingSpaceID);
                    _RecordingSpaceUpdatedTime = updatedTime;
                }
                return _RecordingSpace;
            }
            set
            {
                // This mirrors the Device setter: it caches the object, then assigns
                // RecordingSpaceID through its setter, using 0 for null.
                _RecordingSpace = value;
                RecordingSpaceID = value == null ? 0 : value.ID;
            }
        }


        #endregion // ForeignKey Properties

        #region AreFieldsEqual
        /// <summary>
        /// Only the three IDs are compared, not the cached objects. Null or a non-RecordingDevice
        /// gives false, and custom fields are compared only when includeCustomFields is true and
        /// the IDs match.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            RecordingDevice other = obj as RecordingDevice;
            if (other != null)
            {
                if (
                    this.RecordingDeviceID == other.RecordingDeviceID &&
                    this.DeviceID == other.DeviceID &&
                    this.RecordingSpaceID == other.RecordingSpaceID)
                {
                    if (!includeCustomFields) 
                        return true;
                    else
                        return AreCustomFieldsEqual(obj);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        #endregion
    }
}
