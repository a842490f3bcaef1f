using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Class which represents a record in a SQL Audios table.
    /// </summary>
    [Serializable]
    [TableName("Audios")]
    public class Audio : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "Audio";

        /// <summary>
        /// Custom runtime fields that are not mapped to columns. Their setters do not set
        /// EntityChanged or raise PropertyChanged, so changing them does not mark the row dirty.
        /// </summary>
        private String _TalkSessionID = string.Empty;

        private Int32 _TalkUserID = 0;

        private Boolean _IsRecording = false;

        private Int32 _AudioID;
        private Boolean _AudioIDChanged;

        private Int32 _DeviceID;
        private Boolean _DeviceIDChanged;
        [NonSerialized]
        private Device _Device;

        private Boolean _IsDeleted;
        private Boolean _IsDeletedChanged;

        /// <summary>
        /// used to identify if it is a AudioIn type
        /// </summary>
        public Boolean IsAudioInType
        {
            get
            {
                // Either link may be missing, or the Device may not yet be loaded from DataStore.
                // Both cases count as "not AudioIn".
                if (Device == null || Device.DeviceModel == null)
                    return false;
                return Device.DeviceModel.DeviceTypeEnum == DeviceTypeEnum.AudioIn;
            }
        }

        /// <summary>
        /// used to identify the ChannelNo from the device
        /// </summary>
        public Int32 ChannelNo
        {
            get
            {
                if (Device == null) return 0;
                return Device.ChannelNo;
            }
        }

        /// <summary>
        /// Represents custom entity text field TalkSessionID
        /// </summary>
        [CustomEntityProperty()]
        public String TalkSessionID
        {
            get { return _TalkSessionID; }
            set
            {
                if (value != _TalkSessionID)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("TalkSessionID", _TalkSessionID, value);
                    _TalkSessionID = value;
                }
            }
        }

        /// <summary>
        /// Represents custom entity integer field TalkUserID
        /// </summary>
        [CustomEntityProperty()]
        public Int32 TalkUserID
        {
            get { return _TalkUserID; }
            set
            {
                if (value != _TalkUserID)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("TalkUserID", _TalkUserID, value);
                    _TalkUserID = value;
                }
            }
        }

        /// <summary>
        /// Represents custom entity Boolean field IsRecording
        /// </summary>
        [CustomEntityProperty()]
        public Boolean IsRecording
        {
            get { return _IsRecording; }
            set
            {
                if (value != _IsRecording)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsRecording", _IsRecording, value);
                    _IsRecording = value;
                }
            }
        }

        /// <summary>
        /// Resets the Talk custom fields for this entity.
        /// </summary>
        public void ResetTalkCustomFields()
        {
            // Clears the fields directly, without tracking the change. IsRecording is kept, so a
            // talk session can end while a recording continues.
            _TalkSessionID = string.Empty;
            _TalkUserID = 0;
        }

        /// <summary>
        /// Resets all the custom fields to default unset values for this entity's custom fields.
        /// </summary>
        public override void ResetAllCustomFields()
        {
            ResetTalkCustomFields();
            // Clears all custom state. TalkSessionID, TalkUserID and IsRecording must all be
            // listed here if more are added.
            _IsRecording = false;
        }

        #region Code to handle tracking of related (foreign key) entities that need refreshing

        DateTime _DeviceUpdatedTime = DateTime.MinValue;
        
        #endregion

        /// <summary>
        /// Not serialized. It holds an empty list until the getter fills it from DataStore. After
        /// deserialization it is null until the first read with a positive AudioID.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<CameraAudioConnection> _CameraAudioConnections = new SortedBindingList<CameraAudioConnection>();
        private DateTime _CameraAudioConnectionsUpdatedTime = DateTime.MinValue;
        #region Constructors (default, with primary key(s), all non-auto fields, from values in an IDataReader, and from values in an IDictionary, through Serialization)

        /// <summary>
        /// Creates a new Audio object.
        /// </summary>
        public Audio()
            : base()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Used to create a new item in db
        /// </summary>
        public Audio(Int32 __DeviceID)
        {
            CustomConstructor();

            _DeviceID = __DeviceID;
        }

        /// <summary>
        /// Constructor called for serialization
        /// </summary>
        public Audio(SerializationInfo info, StreamingContext context)
        {
            // GetObjectData leaves out a zero ID, a zero device and a false IsDeleted, so missing
            // keys restore those same defaults.
            Dictionary<string, object> fields = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
                fields[entry.Name] = entry.Value;

            try
            {
                if (fields.ContainsKey("AudioID"))
                    _AudioID = (Int32)(Convert.ChangeType(fields["AudioID"], typeof(Int32)));
            }
            catch { }

            try
            {
                if (fields.ContainsKey("DeviceID"))
                    _DeviceID = (Int32)(Convert.ChangeType(fields["DeviceID"], typeof(Int32)));
            }
            catch { }

            try
            {
                if (fields.ContainsKey("IsDeleted"))
                    _IsDeleted = (Boolean)(Convert.ChangeType(fields["IsDeleted"], typeof(Boolean)));
            }
            catch { }

            RestoreCustomObjectData(fields);

            ResetChangeFlags();
            // Not guarded. The writer always includes EntityChanged; it is read after
            // ResetChangeFlags, which would clear it.
            EntityChanged = (Boolean)(Convert.ChangeType(fields["EntityChanged"], typeof(Boolean)));
        }

        /// <summary>
        /// Called during Serialization
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_AudioID != 0)
                info.AddValue("AudioID", _AudioID);

            if (_DeviceID != 0)
                info.AddValue("DeviceID", _DeviceID);

            if (_IsDeleted)
                info.AddValue("IsDeleted", _IsDeleted);

            info.AddValue("EntityChanged", EntityChanged);

            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Loads field values of the entity from SqlDataReader (only call from TeldaliaClient.DataSet).
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _AudioID = (Int32)dr["AudioID"];
            }
            catch { }
            try
            {
                _DeviceID = (Int32)dr["DeviceID"];
            }
            catch { }
            try
            {
                // DBNull counts as not deleted. Convert.ToBoolean also accepts numeric bit values,
                // where anything other than zero means true.
                _IsDeleted = (dr["IsDeleted"] != DBNull.Value) && Convert.ToBoolean(dr["IsDeleted"]);
            }
            catch { }

            CustomLoadFromReader();
        }
        #endregion

        /// <summary>
        /// Tells this entity to refresh its caches of related entities (next time they are referenced, they will be refreshed from the DataStore).
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            this._DeviceUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// Field or Property to represent the primary key of the corresponding entity in the db
        /// </summary>
        /// <remarks>
        /// This is a special case, since it's an auto-field
        /// </remarks>
        public override Int32 ID
        {
            get
            {
                return _AudioID;
            }
            set
            {
                // The ID can be assigned once, while it is 0 or negative, for example after an
                // identity insert. Reassigning throws.
                if (_AudioID <= 0)
                {
                    _AudioID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new Teldalia.Common.Exceptions.InvalidRequestException(
                    Teldalia.Common.Exceptions.SeverityLevel.Critical,
                    Teldalia.Common.Exceptions.LoggingLevel.Production,
                    "Audio",
                    "attempt to change ID value");
                }
            }
        }

        #region Standard Framework Implementation (PropertyChanged event, IsEditable, Clone, EntityType, ResetChangeFlags)

        /// <summary>
        /// Returns a copy of the entity object (new reference won't be equal, but properties will be.
        /// </summary>
        public new Audio Clone()
        {
            return (Audio)base.Clone();
        }

        /// <summary>
        /// Resets the change flags on all the fields of this entity
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();

            ResetCustomChangeFlags();
        }

        /// <summary>
        /// Resets the field level change flags of the entity object
        /// </summary>
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            _AudioIDChanged = false;
            _DeviceIDChanged = false;
            _IsDeletedChanged = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Used to identify the entity type.
        /// </summary>
        public override Teldalia.Common.Entities.EntityType EntityType
        {
            get
            {
                return Teldalia.Common.Entities.EntityType.Audio;
            }
        }

        /// <summary>
        /// Property for representing fields in the underlying db table
        /// Notifies any listeners of a property change through the PropertyChanged event
        /// Notifies listeners of value being changed through the FieldValueChanged event
        /// Tells listeners that there are changes by setting EntityChanged to true
        /// Throws an exception when setting this property if this object's IsEditable field is false
        /// </summary>
        [Teldalia.Common.Data.DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 AudioID
        {
            get { return _AudioID; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_AudioID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AudioID", _AudioID, value);
                    EntityChanged = true;
                    _AudioID = value;
                    _AudioIDChanged = true;
                    OnPropertyChanged("AudioID");
                }
            }
        }

        /// <summary>
        /// Returns whether the AudioID's value has changed and the changes haven't been cleared.
        /// </summary>
        public Boolean AudioIDChanged()
        {
            return _AudioIDChanged;
        }


        /// <summary>
        /// Property for representing fields in the underlying db table
        /// Notifies any listeners of a property change through the PropertyChanged event
        /// Notifies listeners of value being changed through the FieldValueChanged event
        /// Tells listeners that there are changes by setting EntityChanged to true
        /// Throws an exception when setting this property if this object's IsEditable field is false
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Device), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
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
                    // The cached Device is invalidated. Changing it here does not refresh
                    // CameraAudioConnections, which are keyed by AudioID.
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Device = null;
                    OnPropertyChanged("DeviceID");
                }
            }
        }

        /// <summary>
        /// Returns whether the DeviceID's value has changed and the changes haven't been cleared.
        /// </summary>
        public Boolean DeviceIDChanged()
        {
            return _DeviceIDChanged;
        }


        /// <summary>
        /// Related parent entity (based on a foreign key relationship.  If this returns null (Nothing in VB.NET) and you think
        /// it shouldn't be null, check the foreign key relationship to see that it is valid.
        /// </summary>
        /// <returns>
        /// The Device entity based on the foreign key of DeviceID.
        /// </returns>

        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get
            {
                DateTime updateCheck = _DeviceUpdatedTime;
                // Reloads only when a DataStore exists, the key is positive, and the Device type
                // has changed since the last stamp.
                if (DataStore != null && _DeviceID > 0 && CheckEntityChangedTime<Device>(ref updateCheck))
                {
                    _Device = DataStore.FindEntityByID<Device>(_DeviceID);
                    _DeviceUpdatedTime = updateCheck;
                }
                return _Device;
            }
            set
            {
                _Device = value;
                DeviceID = value == null ? 0 : value.ID;
            }
        }

        /// <summary>
        /// Property for representing fields in the underlying db table
        /// Notifies any listeners of a property change through the PropertyChanged event
        /// Notifies listeners of value being changed through the FieldValueChanged event
        /// Tells listeners that there are changes by setting EntityChanged to true
        /// Throws an exception when setting this property if this object's IsEditable field is false
        /// </summary>
        [DefaultValue(typeof(System.Boolean), "false")]

        [Teldalia.Common.Data.DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
                if (_IsDeleted != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;
                    OnPropertyChanged("IsDeleted");
                }
            }
        }

        /// <summary>
        /// Returns whether the IsDeleted's value has changed and the changes haven't been cleared.
        /// </summary>
        public Boolean IsDeletedChanged()
        {
            return _IsDeletedChanged;
        }


        /// <summary>
        /// Related child entities (based on a foreign key relationship)
        /// </summary>
        /// <returns>
        /// A BindingList of CameraAudioConnection entities whose AudioID property equal this Audio's AudioID value
        /// </returns>

        [ForeignKey("AudioID", typeof(CameraAudioConnection))]
        public SortedBindingList<CameraAudioConnection> CameraAudioConnections
        {
            get
            {
                DateTime updateCheck = _CameraAudioConnectionsUpdatedTime;
                // Filters the full CameraAudioConnection list down to this AudioID. An unsaved
                // Audio, with an ID of 0 or below, keeps whatever list it already holds.
                if (DataStore != null && _AudioID > 0 && CheckEntityChangedTime<CameraAudioConnection>(ref updateCheck))
                {
                    _CameraAudioConnections = DataStore.GetEntityList<CameraAudioConnection>().Filter(EntityField.CameraAudioConnection_AudioID, _AudioID);
                    _CameraAudioConnectionsUpdatedTime = updateCheck;
                }
                return _CameraAudioConnections;
            }
            set
            {
                // The list is replaced without tracking or a change event. A later read can
                // overwrite it once CheckEntityChangedTime reports newer data.
                _CameraAudioConnections = value;
            }
        }

        #endregion

        #region ObjectData Serialization/Compare methods

        /// <summary>
        /// Compares only the column fields. The custom talk and recording fields are compared only
        /// when includeCustomFields is set.
        /// </summary>
        public override Boolean AreFieldsEqual(Object obj, Boolean includeCustomFields)
        {
            Audio other = obj as Audio;
            if (other == null) return false;
            if (AudioID != other.AudioID) return false;
            if (DeviceID != other.DeviceID) return false;
            if (IsDeleted != other.IsDeleted) return false;
            if (includeCustomFields)
                return AreCustomFieldsEqual(obj);
            else
                return true;

        }

        #endregion

    }
}
