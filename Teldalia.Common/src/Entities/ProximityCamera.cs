/*
 * Models one row of ProximityCameras, linking a camera to another camera with a sort position and
 * a Normal or GIS relation type. Both ends are foreign keys to Camera. Each end has its own cached
 * Camera object and fetch timestamp, so the two references refresh from DataStore independently.
 * Property setters enforce IsEditable, skip unchanged values, record the change while tracking is
 * on, set EntityChanged and the column flag, and raise PropertyChanged. The constructors, the
 * reader loader and the serialization constructor instead write fields directly. Serialization
 * stores only values that are non-zero or not Normal, plus EntityChanged.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Runtime.Serialization;
using System.ComponentModel;
using Teldalia.Common.Data;
using Teldalia.Common.Client;



namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Relates a camera to a nearby camera.
    /// </summary>
    [Serializable, TableName("ProximityCameras")]
    public class ProximityCamera
        : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public override EntityType EntityType
        {
            get { return EntityType.ProximityCamera; }
        }

        public const string TypeName = "ProximityCamera";
 
        #region ProximityCameraType Enum
        /// <summary>
        /// By declaration order, Normal is 0 and GIS is 1. The value 0 is the default that
        /// serialization omits and the value used for a null argument or a DBNull column.
        /// </summary>
        public enum ProximityCameraTypeEnum
            {
            Normal,
            GIS
            }
        #endregion
 
		#region Constructors
		/// <summary>
		/// Parameterless constructor - for deserialization
		/// </summary>
		public ProximityCamera()
			{
                CustomConstructor();
			}
		
		/// <summary>
		///  Constructor with all parameters
		/// </summary>
        public ProximityCamera(int __CameraID, int __RelatedCameraID, int __Sequence, ProximityCameraTypeEnum? __ProximityCameraType)
            {
                // CustomConstructor runs first, so the arguments below overwrite anything it may
                // set. No change flags or events are raised here.
                CustomConstructor();

                _CameraID = __CameraID;
                _RelatedCameraID = __RelatedCameraID;
                _Sequence = __Sequence;
                // A null argument becomes Normal, and the cast unwraps the nullable. For example,
                // passing null stores Normal, while passing GIS stores GIS.
                _ProximityCameraType = (ProximityCameraTypeEnum)(__ProximityCameraType == null ?  ProximityCameraTypeEnum.Normal :  __ProximityCameraType);
			}
		#endregion

		#region Serialization
		/// <summary>
		/// Serialization constructor
		/// </summary>
		public ProximityCamera(SerializationInfo info, StreamingContext context)
			{
                // restore the serialized properties
                Dictionary<string, object> values = new Dictionary<string, object>();
                // CustomConstructor is not called on this path. Fields start at their zero
                // defaults, which for the type means Normal. Entries are gathered into a
                // dictionary so each column can be looked up by name.
                SerializationInfoEnumerator _enumerator = info.GetEnumerator();
                SerializationEntry _entry;
                while (_enumerator.MoveNext())
                    {
                    _entry = _enumerator.Current;
                    values[_entry.Name] = _entry.Value;
                    }

                // set member values
                try
                    {
                    // Each column is restored in its own try, so a missing or unconvertible entry
                    // leaves only that field at 0.
                    if (values.ContainsKey("ProximityCameraID")) _ProximityCameraID = (int)Convert.ChangeType(values["ProximityCameraID"], typeof(int));
                    }
                catch { }

                try
                    {
                    if (values.ContainsKey("CameraID")) _CameraID = (int)Convert.ChangeType(values["CameraID"], typeof(int));
                    }
                catch { }

                try
                    {
                    if (values.ContainsKey("RelatedCameraID")) _RelatedCameraID = (int)Convert.ChangeType(values["RelatedCameraID"], typeof(int));
                    }
                catch { }

                try 
                    { 
                    if(values.ContainsKey("Sequence")) _Sequence = (int)Convert.ChangeType(values["Sequence"], typeof(int));
                    }
                catch { }

                try 
                    { 
                    // An absent entry means the writer skipped Normal, and the field's zero
                    // default is Normal. If the conversion throws, the field also remains Normal.
                    if(values.ContainsKey("ProximityCameraType")) _ProximityCameraType = (ProximityCameraTypeEnum)Convert.ChangeType(values["ProximityCameraType"], typeof(ProximityCameraTypeEnum));
                    }
                catch { }


                // Restore custom serialization
                RestoreCustomObjectData(values);

                // Clearing change flags here also resets EntityChanged, so the stored flag is
                // restored after it.
                ResetChangeFlags();
                // This read has no key check or try, so an info without EntityChanged throws.
                // GetObjectData always writes the entry, and this assignment must stay after
                // ResetChangeFlags.
                EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
			}

		/// <summary>
		/// Fill a SerializationInfo object with the non-default values
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
			{
            // Store non-default values
            if(_ProximityCameraID != 0) info.AddValue("ProximityCameraID", _ProximityCameraID);
            if(_CameraID != 0) info.AddValue("CameraID", _CameraID);
            if(_RelatedCameraID != 0) info.AddValue("RelatedCameraID", _RelatedCameraID);
            if(_Sequence != 0) info.AddValue("Sequence", _Sequence);
            // Compared against 0, which is Normal, so only GIS or another non-zero value is
            // stored.
            if(_ProximityCameraType != 0) info.AddValue("ProximityCameraType", _ProximityCameraType);
           
            // Written in every case because the serialization constructor reads it without
            // checking that it exists.
            info.AddValue("EntityChanged", EntityChanged);

            // Get custom serialization
            GetCustomObjectData(info, context);
			}
		#endregion


		#region LoadFromDataReader
        /// <summary>
        /// Load the entity from the passed datareader  
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
            {

            // Direct assignments to the backing fields: no IsEditable check, tracking, flags or
            // events. Any column that is missing or of the wrong type throws inside its try, and
            // the field keeps its previous value.
            try { _ProximityCameraID = (int)dr["ProximityCameraID"]; }
            catch { }
                
            try { _CameraID = (int)dr["CameraID"]; }
            catch { }
                
            try { _RelatedCameraID = (int)dr["RelatedCameraID"]; }
            catch { }
                
            try { _Sequence = (int)dr["Sequence"]; }
            catch { }
                
            
            // This column allows NULL, so DBNull is mapped to Normal explicitly. A boxed int
            // unboxes straight into the enum. A value of any other boxed type throws, is
            // swallowed, and leaves the previous type in place.
            try { _ProximityCameraType = dr["ProximityCameraType"] == DBNull.Value ? ProximityCameraTypeEnum.Normal : (ProximityCameraTypeEnum)dr["ProximityCameraType"]; }
            catch { }
            // Called after all columns are assigned, so it sees the loaded values.
            CustomLoadFromReader();
            }
        #endregion

        /// <summary>
        /// Two independent fetch times, one per Camera reference. Resetting one never affects the
        /// other reference's cache.
        /// </summary>
        DateTime _CameraUpdatedTime = DateTime.MinValue;
        DateTime _RelatedCameraUpdatedTime = DateTime.MinValue;
          

        /// <summary>
        /// Sets both fetch times back to MinValue but keeps the cached Camera objects, then calls
        /// ResetCustomRelatedRefreshTimes.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
                    
            _CameraUpdatedTime = DateTime.MinValue; 
                    
            _RelatedCameraUpdatedTime = DateTime.MinValue; 
            ResetCustomRelatedRefreshTimes();
        }

        #region Properties

        /// <summary>
        /// Typed EntityID accessor - shortcut for EntityID to avoid casting
        /// </summary>
        override public int ID
            {
            get { return _ProximityCameraID; }
            set
                {
                // The key can be assigned only while it is zero or negative. For example, 0 → 7
                // stores 7 and calls OnIdChanged(7), but 7 → 8 throws. This path bypasses
                // IsEditable, tracking and PropertyChanged.
                if(_ProximityCameraID <= 0) 
                    { 
                    _ProximityCameraID = value; 
                    OnIdChanged(value);
                    }
                else throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "ProximityCamera", "attempt to change ID value");
                }
            }
        #endregion

        #region Clone
        /// <summary>
        /// 
        /// Clone the current entity into a new instance.
        /// </summary> 
        public new ProximityCamera Clone()
            { 
            // This hides base.Clone rather than overriding it, so calls through a TeldaliaBase
            // reference do not reach this method. The cast needs base.Clone to return a
            // ProximityCamera.
            return (ProximityCamera)base.Clone();
            }
        #endregion


        #region ResetChangeFlags
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        /// <summary>
        /// Clears EntityChanged and all five column flags, after which every XxxChanged() method
        /// returns false.
        /// </summary>
        private void _ResetChangeFlags()
            {
            EntityChanged = false;
            
            _ProximityCameraIDChanged = false; 
            _CameraIDChanged = false; 
            _RelatedCameraIDChanged = false; 
            _SequenceChanged = false; 
            _ProximityCameraTypeChanged = false; 
            }
        #endregion



        #region Fields
        private int _ProximityCameraID;
        private bool _ProximityCameraIDChanged;

		/// <summary>
		/// Primary key.
		/// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int ProximityCameraID
            {
                    get { return _ProximityCameraID; }

                    set 
                    {
                        // Editability is checked first, so even a no-op assignment on a
                        // non-editable entity throws.
                        if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                        if (_ProximityCameraID != value)
                        {
                            // The old value must reach the tracker before the field is
                            // overwritten.
                            if(IsTrackingFieldChanges) TrackFieldValueChange("ProximityCameraID", _ProximityCameraID, value);
                            EntityChanged = true;

                        
                            _ProximityCameraID = value; 

                            _ProximityCameraIDChanged = true;
                            OnPropertyChanged("ProximityCameraID"); 
                        }
                    }
            }

        /// <summary>
        /// Flag if ProximityCameraID has been changed.
        /// </summary>
        public bool ProximityCameraIDChanged()
            {
                return _ProximityCameraIDChanged;
            }

        private int _CameraID;
        private bool _CameraIDChanged;
        /// <summary>
        /// Holds the value of the Camera property
        /// </summary>
        [NonSerialized]
        private Camera _Camera;

		/// <summary>
		/// Foreign key to the Camera table.
		/// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Camera), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int CameraID
            {
                    get { return _CameraID; }

                    set 
                    {
                        if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                        if (_CameraID != value)
                        {
                            if(IsTrackingFieldChanges) TrackFieldValueChange("CameraID", _CameraID, value);
                            EntityChanged = true;

                        
                            _CameraID = value; 

                            _CameraIDChanged = true;
                            // Resets only the Camera fetch time, so the next Camera read checks
                            // again from MinValue with the new key.
                            _CameraUpdatedTime = DateTime.MinValue;
                                
                            // A zero key drops the cached Camera. A non-zero key leaves the old
                            // object cached until the getter refetches it.
                            if (value == 0) _Camera = null;
                            
                            OnPropertyChanged("CameraID"); 
                        }
                    }
            }

        /// <summary>
        /// Flag if CameraID has been changed.
        /// </summary>
        public bool CameraIDChanged()
            {
                return _CameraIDChanged;
            }

        /// <summary>
        /// Return the Entity correpsonding to the CameraID foreign key.
        /// </summary>
        [ForeignKey("CameraID", typeof(Camera))]
        public Camera Camera
            {
                get
                {
                    DateTime lastTS = _CameraUpdatedTime;
                    // The fetch runs only with a DataStore, a positive key and a true result from
                    // CheckEntityChangedTime, which may advance lastTS by ref. The timestamp is
                    // saved only after fetching. Otherwise the cached value, possibly null, is
                    // returned.
                    if (DataStore != null && _CameraID > 0 &&   this.CheckEntityChangedTime<Camera>(ref lastTS))
                        {
                        _Camera = DataStore.FindEntityByID<Camera>(_CameraID);
                        _CameraUpdatedTime = lastTS;
                        }

                    return _Camera;
                }

                set 
                { 
                    _Camera = value; 
                    // The cache is set first, then the key goes through CameraID and its checks.
                    // Null becomes 0. An object with the same ID changes only the cache, not the
                    // change flags.
                    CameraID = value == null ? 0 : value.ID; 
                }
            }
        private int _RelatedCameraID;
        private bool _RelatedCameraIDChanged;
        /// <summary>
        /// Holds the value of the RelatedCamera property
        /// </summary>
        [NonSerialized]
        private Camera _RelatedCamera;

		/// <summary>
		/// Foreign key to the Camera table.
		/// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(Camera), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
        public int RelatedCameraID
            {
                    get { return _RelatedCameraID; }

                    set 
                    {
                        if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                        if (_RelatedCameraID != value)
                        {
                            if(IsTrackingFieldChanges) TrackFieldValueChange("RelatedCameraID", _RelatedCameraID, value);
                            EntityChanged = true;

                        
                            _RelatedCameraID = value; 

                            _RelatedCameraIDChanged = true;
                            // Resets only the RelatedCamera timestamp. The Camera reference's
                            // cache and time are untouched even though both point at Camera.
                            _RelatedCameraUpdatedTime = DateTime.MinValue;
                                
                            // Drops the cached related camera only for key 0, as with CameraID.
                            if (value == 0) _RelatedCamera = null;
                            
                            OnPropertyChanged("RelatedCameraID"); 
                        }
                    }
            }

        /// <summary>
        /// Flag if RelatedCameraID has been changed.
        /// </summary>
        public bool RelatedCameraIDChanged()
            {
                return _RelatedCameraIDChanged;
            }

        /// <summary>
        /// Return the Entity correpsonding to the RelatedCameraID foreign key.
        /// </summary>
        [ForeignKey("RelatedCameraID", typeof(Camera))]
        public Camera RelatedCamera
            {
                get
                {
                    DateTime lastTS = _RelatedCameraUpdatedTime;
                    // Uses the same entity-type check as the Camera getter but against its own
                    // timestamp, so each reference decides separately whether to refetch.
                    if (DataStore != null && _RelatedCameraID > 0 &&   this.CheckEntityChangedTime<Camera>(ref lastTS))
                        {
                        _RelatedCamera = DataStore.FindEntityByID<Camera>(_RelatedCameraID);
                        _RelatedCameraUpdatedTime = lastTS;
                        }

                    return _RelatedCamera;
                }

                set 
                { 
                    _RelatedCamera = value; 
                    // Null maps to key 0. Reassigning an object with the current ID replaces only
                    // the cached object.
                    RelatedCameraID = value == null ? 0 : value.ID; 
                }
            }
        private int _Sequence;
        private bool _SequenceChanged;

		/// <summary>
		/// Sort order.
		/// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false)]
        [DefaultValue(typeof(int), "0")]
        public int Sequence
            {
                    get { return _Sequence; }

                    set 
                    {
                        if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                        if (_Sequence != value)
                        {
                            if(IsTrackingFieldChanges) TrackFieldValueChange("Sequence", _Sequence, value);
                            EntityChanged = true;

                        
                            _Sequence = value; 

                            _SequenceChanged = true;
                            OnPropertyChanged("Sequence"); 
                        }
                    }
            }

        /// <summary>
        /// Flag if Sequence has been changed.
        /// </summary>
        public bool SequenceChanged()
            {
                return _SequenceChanged;
            }
        /// <summary>
        /// No initializer, so a new instance starts at 0, which is Normal.
        /// </summary>
        private ProximityCameraTypeEnum _ProximityCameraType;
        private bool _ProximityCameraTypeChanged;

		/// <summary>
		/// Type of the proximity relation.
		/// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.Int, AllowNull = true)]
        [DefaultValue(typeof(ProximityCameraTypeEnum), "0")]
        public ProximityCameraTypeEnum ProximityCameraType
            {
                    get { return _ProximityCameraType; }

                    set 
                    {
                        if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                        if (_ProximityCameraType != value)
                        {
                            // The tracker receives the old and new enum values before the field
                            // changes.
                            if(IsTrackingFieldChanges) TrackFieldValueChange("ProximityCameraType", _ProximityCameraType, value);
                            EntityChanged = true;

                        
                            _ProximityCameraType = value; 

                            _ProximityCameraTypeChanged = true;
                            OnPropertyChanged("ProximityCameraType"); 
                        }
                    }
            }

        /// <summary>
        /// Flag if ProximityCameraType has been changed.
        /// </summary>
        public bool ProximityCameraTypeChanged()
            {
                return _ProximityCameraTypeChanged;
            }

        #endregion Fields
  
        #region AreFieldsEqual
        public override bool AreFieldsEqual(Object obj, bool includeCustomFields)
            {
            ProximityCamera other = obj as ProximityCamera;
            // Null or a non-ProximityCamera argument returns false.
            if (other == null) return false;

            // All five columns must match, read through the getters. Custom fields are compared
            // only when includeCustomFields is true.
            if (   ProximityCameraID ==  other.ProximityCameraID
                && CameraID ==  other.CameraID
                && RelatedCameraID ==  other.RelatedCameraID
                && Sequence ==  other.Sequence
                && ProximityCameraType ==  other.ProximityCameraType
                    ) 
                {
                return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
                }
            else return false;
            }
        #endregion


        public string RelatedCameraName
            {
            get
                {
                // Reads the RelatedCamera getter up to twice, and either read may trigger a
                // DataStore fetch. An unresolved related camera gives an empty string.
                if (RelatedCamera == null) return string.Empty;
                else return RelatedCamera.Name;
                }
            }
        
        
    }
}
