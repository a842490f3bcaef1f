/*
 * Maps one row of the FailoverDevices table, linking a Device to a FailoverHistory entry through
 * two optional foreign keys. Data enters through LoadFromDataReader or the ISerializable
 * constructor, both of which write fields without raising change flags. Edits through the setters
 * check IsEditable and set EntityChanged, a per-field flag and PropertyChanged. The Device and
 * FailoverHistory objects are read lazily from DataStore and cached, each with a refresh time that
 * ID changes and ResetRelatedRefreshTimes clear.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Data;
using System.Data;
using Teldalia.Common.Exceptions;
using System.Runtime.Serialization;
using System.ComponentModel;


namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Holds Failover Information
    /// </summary>
    [Serializable]
    [TableName("FailoverDevices")]
    [LogTable()]
    public class FailoverDevice : TeldaliaBase,
        INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "FailoverDevice";

        #region Constructors
        public FailoverDevice()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Fields are assigned after CustomConstructor and without the setters, so no flags are
        /// set; a null argument becomes 0, meaning no related row.
        /// </summary>
        public FailoverDevice(
            int? __DeviceID,
            int? __FailoverHistoryID
            )
        {
            CustomConstructor();

            _DeviceID = __DeviceID.GetValueOrDefault();
            _FailoverHistoryID = __FailoverHistoryID.GetValueOrDefault();

        }
        #endregion

        #region Serialization Constructor and GetObjectData
        /// <summary>
        /// Serialization Constructor
        /// </summary>
        public FailoverDevice(
            SerializationInfo info,
            StreamingContext context
            )
        {
            // Gathers every serialized entry by name so each field can be found regardless of the
            // order in which entries were written.
            Dictionary<string, object> values = new Dictionary<string, object>();

            SerializationEntry entry;

            SerializationInfoEnumerator ieInfo = info.GetEnumerator();
            while (ieInfo.MoveNext())
            {
                entry = ieInfo.Current;
                values[entry.Name] = entry.Value;
            }


            // A key absent from the stream (GetObjectData skips zeros) leaves the field at 0; a
            // value that cannot be converted to int is ignored the same way.
            try
            {
                if (values.ContainsKey("FailoverDeviceID"))
                    _FailoverDeviceID =
                        (int)Convert.ChangeType(values["FailoverDeviceID"], typeof(int));
            }
            catch
            {
            }


            try
            {
                if (values.ContainsKey("DeviceID"))
                    _DeviceID =
                        (int)Convert.ChangeType(values["DeviceID"], typeof(int));
            }
            catch
            {
            }


            try
            {
                if (values.ContainsKey("FailoverHistoryID"))
                    _FailoverHistoryID =
                        (int)Convert.ChangeType(values["FailoverHistoryID"], typeof(int));
            }
            catch
            {
            }

            // Receives the whole dictionary, including entries the code above does not read.
            this.RestoreCustomObjectData(values);
            // Clears the change flags and resets EntityChanged to false, so EntityChanged is read
            // after it.
            ResetChangeFlags();
            // Indexed without a ContainsKey check; GetObjectData always adds this entry, so
            // streams it wrote carry it.
            this.EntityChanged =
                (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Zero IDs are omitted and come back as 0 on deserialization. Cached Device and
        /// FailoverHistory objects and their refresh times are not written.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_FailoverDeviceID != 0)
                info.AddValue("FailoverDeviceID", _FailoverDeviceID);

            if (_DeviceID != 0)
                info.AddValue("DeviceID", _DeviceID);

            if (_FailoverHistoryID != 0)
                info.AddValue("FailoverHistoryID", _FailoverHistoryID);


            info.AddValue("EntityChanged", this.EntityChanged);
            this.GetCustomObjectData(info, context);
        }
        #endregion



        public override EntityType EntityType
        {
            get { return EntityType.FailoverDevice; }
        }


        #region Public Properties
        private int _FailoverDeviceID;
        private bool _FailoverDeviceIDChanged;
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int,
            AllowNull = false, IsPrimaryKey = true, IsIdentity = true)
        ]
        public int FailoverDeviceID
        {
            get { return _FailoverDeviceID; }
            set
            {
                // An entity that is not editable throws before any state changes. A changed value
                // is tracked when IsTrackingFieldChanges is on, then flagged and announced.
                if (!this.IsEditable)
                    throw new InvalidOperationException
                        ("Can't edit item.");
                if (_FailoverDeviceID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("FailoverDeviceID", _FailoverDeviceID, value);
                    this.EntityChanged = true;
                    _FailoverDeviceID = value;
                    _FailoverDeviceIDChanged = true;
                    OnPropertyChanged("FailoverDeviceID");
                }
            }
        }

        /// <summary>
        /// Set only by the setter, and cleared by ResetChangeFlags.
        /// </summary>
        public bool FailoverDeviceIDChanged()
        {
            return _FailoverDeviceIDChanged;
        }



        private int _DeviceID;
        private bool _DeviceIDChanged;
        [NonSerialized]
        private Device _Device;
        /// <summary>
        /// Starts at DateTime.MinValue and is replaced by the time CheckEntityChangedTime leaves in
        /// its ref argument after a reload.
        /// </summary>
        private System.DateTime _DeviceUpdatedTime =
                System.DateTime.MinValue;
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int,
            AllowNull = true, ForeignType = typeof(Device),
            OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.NoAction)
        ]
        public int DeviceID
        {
            get { return _DeviceID; }
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException
                        ("Can't edit item.");
                if (_DeviceID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("DeviceID", _DeviceID, value);
                    this.EntityChanged = true;
                    _DeviceID = value;
                    _DeviceIDChanged = true;
                    // Dropping the refresh time means the next Device read passes
                    // DateTime.MinValue to CheckEntityChangedTime. With ID 0 the cache is also
                    // cleared, since the getter does not load for IDs of 0 or less.
                    _DeviceUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Device = null;
                    OnPropertyChanged("DeviceID");
                }
            }
        }

        public bool DeviceIDChanged()
        {
            return _DeviceIDChanged;
        }

        [ForeignKey("DeviceID", typeof(Device))]
        public Device Device
        {
            get
            {
                System.DateTime time = _DeviceUpdatedTime;
                // FindEntityByID runs only with a DataStore, a positive DeviceID and a true result
                // from CheckEntityChangedTime. The stored time is updated only after the lookup
                // returns.
                if ((DataStore != null) &&
                    (_DeviceID > 0) &&
                    (this.CheckEntityChangedTime
                    <Device>(ref time)))
                {
                    _Device =
                        DataStore.FindEntityByID
                        <Device>(this._DeviceID);
                    _DeviceUpdatedTime = time;
                }
                return _Device;
            }
            set
            {
                _Device = value;
                // Setting null gives DeviceID 0; otherwise the related object's ID is copied
                // through the DeviceID setter and its checks.
                DeviceID = (value == null ?
                    0 : value.ID);
            }
        }


        private int _FailoverHistoryID;
        private bool _FailoverHistoryIDChanged;
        [NonSerialized]
        private FailoverHistory _FailoverHistory;
        private System.DateTime _FailoverHistoryUpdatedTime =
                System.DateTime.MinValue;
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int,
            AllowNull = true, ForeignType = typeof(FailoverHistory),
            OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.NoAction)
        ]
        public int FailoverHistoryID
        {
            get { return _FailoverHistoryID; }
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException
                        ("Can't edit item.");
                if (_FailoverHistoryID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("FailoverHistoryID", _FailoverHistoryID, value);
                    this.EntityChanged = true;
                    _FailoverHistoryID = value;
                    _FailoverHistoryIDChanged = true;
                    _FailoverHistoryUpdatedTime = DateTime.MinValue;
                    if (value == 0) _FailoverHistory = null;
                    OnPropertyChanged("FailoverHistoryID");
                }
            }
        }

        public bool FailoverHistoryIDChanged()
        {
            return _FailoverHistoryIDChanged;
        }

        [ForeignKey("FailoverHistoryID", typeof(FailoverHistory))]
        public FailoverHistory FailoverHistory
        {
            get
            {
                System.DateTime time = _FailoverHistoryUpdatedTime;
                if ((DataStore != null) &&
                    (_FailoverHistoryID > 0) &&
                    (this.CheckEntityChangedTime
                    <FailoverHistory>(ref time)))
                {
                    _FailoverHistory =
                        DataStore.FindEntityByID
                        <FailoverHistory>(this._FailoverHistoryID);
                    _FailoverHistoryUpdatedTime = time;
                }
                return _FailoverHistory;
            }
            set
            {
                _FailoverHistory = value;
                FailoverHistoryID = (value == null ?
                    0 : value.ID);
            }
        }


        /// <summary>
        /// Fields are written directly, with no flags or events. Each column sits in its own try,
        /// so one absent or mistyped column does not stop the others.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _FailoverDeviceID =
                    (int)dr["FailoverDeviceID"];
            }
            catch
            {
            }

            try
            {
                // DBNull maps to 0, so a row with no device reads like an object built with a null
                // argument.
                _DeviceID =
                    (dr["DeviceID"] == DBNull.Value ?
                    0 : (int)dr["DeviceID"]);
            }
            catch
            {
            }

            try
            {
                _FailoverHistoryID =
                    (dr["FailoverHistoryID"] == DBNull.Value ?
                    0 : (int)dr["FailoverHistoryID"]);
            }
            catch
            {
            }

            CustomLoadFromReader();
        }


        /// <summary>
        /// Forces both relation lookups to start again from DateTime.MinValue on their next read.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _DeviceUpdatedTime = DateTime.MinValue;
            _FailoverHistoryUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        public override int ID
        {
            get { return _FailoverDeviceID; }
            set
            {
                // Throws once the key is positive, whatever the new value. Before that it sets the
                // key without change flags and notifies through OnIdChanged.
                if (_FailoverDeviceID > 0)
                    throw new InvalidRequestException
                    (
                        SeverityLevel.Critical, LoggingLevel.Production,
                        "FailoverDevice", "attempt to change ID value"
                    );
                else
                {
                    _FailoverDeviceID = value;
                    OnIdChanged(value);
                }
            }
        }

        /// <summary>
        /// Casts the base clone so callers receive a FailoverDevice.
        /// </summary>
        public FailoverDevice Clone()
        {
            return (FailoverDevice)base.Clone();
        }

        #endregion


        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }
        /// <summary>
        /// Also resets EntityChanged, which is why the serialization constructor restores
        /// EntityChanged after calling ResetChangeFlags.
        /// </summary>
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            _FailoverDeviceIDChanged = false;
            _DeviceIDChanged = false;
            _FailoverHistoryIDChanged = false;
        }

        /// <summary>
        /// All three keys must match before custom fields are consulted, and only when
        /// includeCustomFields is true. Any other type or null gives false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            FailoverDevice item =
                obj as FailoverDevice;
            if (item != null)
            {
                if ((this.FailoverDeviceID == item.FailoverDeviceID) &&
                   (this.DeviceID == item.DeviceID) &&
                   (this.FailoverHistoryID == item.FailoverHistoryID))
                {
                    if (!includeCustomFields)
                        return true;
                    else
                        return this.AreCustomFieldsEqual(obj);
                }
                else
                    return false;
            }
            else
                return false;
        }

    }
}
