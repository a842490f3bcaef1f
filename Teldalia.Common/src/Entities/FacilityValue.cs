/*
 * Maps one row of the FacilityValues table: a text Value plus two optional foreign keys, one to a
 * FacilityAttribute and one to a Marker. Rows arrive through LoadFromDataReader, and objects
 * travel through the ISerializable constructor and GetObjectData; both paths write the fields
 * directly, so no change flags are raised. Edits made through the property setters instead check
 * IsEditable, record the change, set a per-field flag and EntityChanged, and raise
 * PropertyChanged. The related FacilityAttribute and Marker objects are fetched lazily from
 * DataStore and cached with one refresh time per relation. ID changes and ResetRelatedRefreshTimes
 * clear those times.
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
    [Serializable]
    [TableName("FacilityValues")]
    public class FacilityValue : TeldaliaBase,
        INotifyPropertyChanged, ISerializable
    {
        public const string TypeName = "FacilityValue";

        /// <summary>
        /// Same limit as the FieldLength of 255 on the Value column attribute.
        /// </summary>
        public const int MaxLengthValue = 255;

        #region Constructors
        public FacilityValue()
        {
            CustomConstructor();
        }

        /// <summary>
        /// Sets the fields directly, not through the setters, so a new object has no change flags
        /// set and raises no PropertyChanged. A null ID becomes 0, which the relation getters treat
        /// as no related row; ("x", null, 7) gives FacilityAttributesID 0 and MarkerID 7.
        /// CustomConstructor runs first, so these arguments win over anything it puts in the same
        /// fields.
        /// </summary>
        public FacilityValue(
            string __Value,
            int? __FacilityAttributesID,
            int? __MarkerID
            )
        {
            CustomConstructor();

            _Value = __Value;
            _FacilityAttributesID = __FacilityAttributesID.GetValueOrDefault();
            _MarkerID = __MarkerID.GetValueOrDefault();

        }
        #endregion

        #region Serialization Constructor and GetObjectData
        /// <summary>
        /// Rebuilds the object from the pairs GetObjectData wrote, copied into a dictionary so each
        /// field is looked up by name. A missing key leaves the field at its default (0, or
        /// string.Empty for Value), which matches GetObjectData leaving out zero IDs and an empty
        /// Value. Each conversion has its own try, so a value Convert.ChangeType cannot convert is
        /// skipped without stopping the rest; a long 5 becomes int 5.
        /// </summary>
        public FacilityValue(
            SerializationInfo info,
            StreamingContext context
            )
        {
            Dictionary<string, object> values = new Dictionary<string, object>();

            SerializationEntry entry;

            SerializationInfoEnumerator ieInfo = info.GetEnumerator();
            while (ieInfo.MoveNext())
            {
                entry = ieInfo.Current;
                values[entry.Name] = entry.Value;
            }


            try
            {
                if (values.ContainsKey("FacilityValueID"))
                    _FacilityValueID =
                        (int)Convert.ChangeType(values["FacilityValueID"], typeof(int));
            }
            catch
            {
            }


            try
            {
                if (values.ContainsKey("Value"))
                    _Value =
                        (string)Convert.ChangeType(values["Value"], typeof(string));
            }
            catch
            {
            }


            try
            {
                if (values.ContainsKey("FacilityAttributesID"))
                    _FacilityAttributesID =
                        (int)Convert.ChangeType(values["FacilityAttributesID"], typeof(int));
            }
            catch
            {
            }


            try
            {
                if (values.ContainsKey("MarkerID"))
                    _MarkerID =
                        (int)Convert.ChangeType(values["MarkerID"], typeof(int));
            }
            catch
            {
            }

            this.RestoreCustomObjectData(values);
            // Clears every per-field changed flag after restoring; this also sets EntityChanged
            // back to false, so EntityChanged is read after it.
            ResetChangeFlags();
            // Read without a ContainsKey check, so a stream lacking EntityChanged throws
            // KeyNotFoundException; GetObjectData always writes it.
            this.EntityChanged =
                (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Writes only fields that differ from their defaults, plus EntityChanged and whatever
        /// GetCustomObjectData adds. Neither the cached related objects nor their refresh times are
        /// written, so a deserialized object starts with empty caches.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_FacilityValueID != 0)
                info.AddValue("FacilityValueID", _FacilityValueID);

            if (_Value != string.Empty)
                info.AddValue("Value", _Value);

            if (_FacilityAttributesID != 0)
                info.AddValue("FacilityAttributesID", _FacilityAttributesID);

            if (_MarkerID != 0)
                info.AddValue("MarkerID", _MarkerID);


            info.AddValue("EntityChanged", this.EntityChanged);
            this.GetCustomObjectData(info, context);
        }
        #endregion



        public override EntityType EntityType
        {
            get { return EntityType.FacilityValue; }
        }


        #region Public Properties
        private int _FacilityValueID;
        private bool _FacilityValueIDChanged;
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int,
            AllowNull = false, IsPrimaryKey = true, IsIdentity = true)
        ]
        public int FacilityValueID
        {
            get { return _FacilityValueID; }
            // Refuses edits when IsEditable is false and does nothing for an unchanged value.
            // Otherwise it records old and new values when tracking is on, marks EntityChanged and
            // the field's own flag, then raises PropertyChanged. Unlike ID, this setter may
            // replace a nonzero key.
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException
                        ("Can't edit item.");
                if (_FacilityValueID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("FacilityValueID", _FacilityValueID, value);
                    this.EntityChanged = true;
                    _FacilityValueID = value;
                    _FacilityValueIDChanged = true;
                    OnPropertyChanged("FacilityValueID");
                }
            }
        }

        /// <summary>
        /// True once a setter has changed the key since the last ResetChangeFlags.
        /// </summary>
        public bool FacilityValueIDChanged()
        {
            return _FacilityValueIDChanged;
        }



        private string _Value = string.Empty;
        private bool _ValueChanged;
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar,
            AllowNull = false, FieldLength = 255)
        ]
        public string Value
        {
            get { return _Value; }
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException
                        ("Can't edit item.");
                if (_Value != value)
                {
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("Value", _Value, value);
                    this.EntityChanged = true;
                    _Value = value;
                    _ValueChanged = true;
                    OnPropertyChanged("Value");
                }
            }
        }

        public bool ValueChanged()
        {
            return _ValueChanged;
        }



        private int _FacilityAttributesID;
        private bool _FacilityAttributesIDChanged;
        [NonSerialized]
        private FacilityAttribute _FacilityAttributes;
        /// <summary>
        /// It is passed by reference to CheckEntityChangedTime, and the value that call leaves is
        /// stored after each reload.
        /// </summary>
        private System.DateTime _FacilityAttributesUpdatedTime =
                System.DateTime.MinValue;
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int,
            AllowNull = true, ForeignType = typeof(FacilityAttribute),
            OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.NoAction)
        ]
        public int FacilityAttributesID
        {
            get { return _FacilityAttributesID; }
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException
                        ("Can't edit item.");
                if (_FacilityAttributesID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("FacilityAttributesID", _FacilityAttributesID, value);
                    this.EntityChanged = true;
                    _FacilityAttributesID = value;
                    _FacilityAttributesIDChanged = true;
                    // Clearing the time makes the next FacilityAttributes read pass
                    // DateTime.MinValue to CheckEntityChangedTime. An ID of 0 also drops the
                    // cached object, because the getter never loads for IDs of 0 or less.
                    _FacilityAttributesUpdatedTime = DateTime.MinValue;
                    if (value == 0) _FacilityAttributes = null;
                    OnPropertyChanged("FacilityAttributesID");
                }
            }
        }

        public bool FacilityAttributesIDChanged()
        {
            return _FacilityAttributesIDChanged;
        }

        [ForeignKey("FacilityAttributesID", typeof(FacilityAttribute))]
        public FacilityAttribute FacilityAttributes
        {
            get
            {
                System.DateTime time = _FacilityAttributesUpdatedTime;
                // Loads only when there is a DataStore, the ID is positive and
                // CheckEntityChangedTime returns true; otherwise the cached object, possibly null,
                // is returned as is. The local copy keeps the stored time unchanged until
                // FindEntityByID has returned.
                if ((DataStore != null) &&
                    (_FacilityAttributesID > 0) &&
                    (this.CheckEntityChangedTime
                    <FacilityAttribute>(ref time)))
                {
                    _FacilityAttributes =
                        DataStore.FindEntityByID
                        <FacilityAttribute>(this._FacilityAttributesID);
                    _FacilityAttributesUpdatedTime = time;
                }
                return _FacilityAttributes;
            }
            set
            {
                _FacilityAttributes = value;
                // Goes through the ID setter, so IsEditable, tracking and PropertyChanged apply;
                // null gives ID 0.
                FacilityAttributesID = (value == null ?
                    0 : value.ID);
            }
        }



        private int _MarkerID;
        private bool _MarkerIDChanged;
        [NonSerialized]
        private Marker _Marker;
        private System.DateTime _MarkerUpdatedTime =
                System.DateTime.MinValue;
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int,
            AllowNull = true, ForeignType = typeof(Marker),
            OnUpdate = RelationActions.NoAction,
            OnDelete = RelationActions.NoAction)
        ]
        public int MarkerID
        {
            get { return _MarkerID; }
            set
            {
                if (!this.IsEditable)
                    throw new InvalidOperationException
                        ("Can't edit item.");
                if (_MarkerID != value)
                {
                    if (this.IsTrackingFieldChanges)
                        TrackFieldValueChange("MarkerID", _MarkerID, value);
                    this.EntityChanged = true;
                    _MarkerID = value;
                    _MarkerIDChanged = true;
                    _MarkerUpdatedTime = DateTime.MinValue;
                    if (value == 0) _Marker = null;
                    OnPropertyChanged("MarkerID");
                }
            }
        }

        public bool MarkerIDChanged()
        {
            return _MarkerIDChanged;
        }

        [ForeignKey("MarkerID", typeof(Marker))]
        public Marker Marker
        {
            get
            {
                System.DateTime time = _MarkerUpdatedTime;
                if ((DataStore != null) &&
                    (_MarkerID > 0) &&
                    (this.CheckEntityChangedTime
                    <Marker>(ref time)))
                {
                    _Marker =
                        DataStore.FindEntityByID
                        <Marker>(this._MarkerID);
                    _MarkerUpdatedTime = time;
                }
                return _Marker;
            }
            set
            {
                _Marker = value;
                MarkerID = (value == null ?
                    0 : value.ID);
            }
        }


        /// <summary>
        /// Copies columns straight into the fields, bypassing setters, flags and events. A missing
        /// column or a wrong type leaves only that field as it was.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                _FacilityValueID =
                    (int)dr["FacilityValueID"];
            }
            catch
            {
            }

            try
            {
                _Value = (string)dr["Value"];
            }
            catch
            {
            }

            try
            {
                // DBNull in a nullable foreign key maps to 0, the same no-related-row value the
                // constructors use for null.
                _FacilityAttributesID =
                    (dr["FacilityAttributesID"] == DBNull.Value ?
                    0 : (int)dr["FacilityAttributesID"]);
            }
            catch
            {
            }

            try
            {
                _MarkerID =
                    (dr["MarkerID"] == DBNull.Value ?
                    0 : (int)dr["MarkerID"]);
            }
            catch
            {
            }

            CustomLoadFromReader();
        }


        /// <summary>
        /// Makes the next read of either related property pass DateTime.MinValue to
        /// CheckEntityChangedTime.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _FacilityAttributesUpdatedTime = DateTime.MinValue;
            _MarkerUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
        }

        public override int ID
        {
            get { return _FacilityValueID; }
            set
            {
                // The key can be assigned only while it is 0 or negative; once it is positive, any
                // set throws, even to the same value. The field is written without change flags or
                // PropertyChanged, and OnIdChanged is called instead.
                if (_FacilityValueID > 0)
                    throw new InvalidRequestException
                    (
                        SeverityLevel.Critical, LoggingLevel.Production,
                        "FacilityValue", "attempt to change ID value"
                    );
                else
                {
                    _FacilityValueID = value;
                    OnIdChanged(value);
                }
            }
        }

        public FacilityValue Clone()
        {
            return (FacilityValue)base.Clone();
        }

        #endregion


        /// <summary>
        /// Clears this class's flags, EntityChanged included, then the custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }
        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            _FacilityValueIDChanged = false;
            _ValueChanged = false;
            _FacilityAttributesIDChanged = false;
            _MarkerIDChanged = false;
        }

        /// <summary>
        /// A null or non-FacilityValue argument gives false. Custom fields are compared only when
        /// includeCustomFields is true and all four columns already match; Value uses ordinal
        /// string equality.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            FacilityValue item =
                obj as FacilityValue;
            if (item != null)
            {
                if ((this.FacilityValueID == item.FacilityValueID) &&
                   (this.Value == item.Value) &&
                   (this.FacilityAttributesID == item.FacilityAttributesID) &&
                   (this.MarkerID == item.MarkerID))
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
