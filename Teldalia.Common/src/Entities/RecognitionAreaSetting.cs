/*
 * Represents one row of the RecognitionAreaSettings table: a camera ID, an optional home preset
 * number and a description, plus lazily loaded links to the owning Camera and to the
 * RecognitionAreaLine rows that point back at this setting. Values come from the constructors,
 * from a data reader, or from the ISerializable pair GetObjectData and the deserialization
 * constructor, which write and read the same member names. Public setters record per-field change
 * flags, set EntityChanged and raise PropertyChanged. The loading paths write the fields directly
 * and leave those flags alone. ResetChangeFlags clears the generated flags first and then the
 * custom ones.
 */
namespace Teldalia.Common.Entities
{
    #region Using Directives
    
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Xml.Serialization;
    using Teldalia.Common.Exceptions;
    using Teldalia.Common.Data;
    using Teldalia.Common.Generic;
    using System.Runtime.Serialization;
    #endregion

    [Serializable()]
    [TableName("RecognitionAreaSettings")]
    public partial class RecognitionAreaSetting : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        #region Constructors
        public RecognitionAreaSetting()
        {
            CustomConstructor();
        }
        
        public RecognitionAreaSetting(int __CameraID, int? __HomePresetNo, string __Description)
        {
            CustomConstructor();
            _CameraID = __CameraID;
            // A null preset number is stored as 0, the same value LoadFromDataReader uses for a
            // DBNull column, so "no preset" and preset 0 cannot be told apart afterwards.
            _HomePresetNo = (__HomePresetNo.HasValue ? __HomePresetNo.Value : default(int));
            _Description = __Description;
        }
        
        #endregion
       
        #region Public Fields
        public const string TypeName = "RecognitionAreaSetting";
        public const int MaxLengthDescription = 80;
        #endregion

        #region Private Fields
        private int _RecognitionAreaSettingID;
        private bool _RecognitionAreaSettingIDChanged;
        private int _CameraID;
        private bool _CameraIDChanged;
        [NonSerialized()]
        private Camera _Camera;
        /// <summary>
        /// DateTime.MinValue marks the Camera reference as never loaded, so the next Camera get
        /// asks CheckEntityChangedTime whether it has to reload.
        /// </summary>
        private DateTime _CameraUpdatedTime = DateTime.MinValue;
        private int _HomePresetNo;
        private bool _HomePresetNoChanged;
        private string _Description = string.Empty;
        private bool _DescriptionChanged;
        #endregion
 
        #region Implementation of ISerializable
        /// <summary>
        /// Initializes a new instance of the RecognitionAreaSetting class.
        /// </summary>
        /// <param name="info">SerializationInfo.</param>
        /// <param name="context">StreamingContext.</param>
        public RecognitionAreaSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // All entries are copied into a dictionary first, so each member can be looked up by
            // name and a member that GetObjectData left out is simply skipped instead of throwing.
            Dictionary<String, object> _serializedMembers = new Dictionary<String, object>();
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext())
            {
                SerializationEntry entry = enumerator.Current;
                _serializedMembers[entry.Name] = entry.Value;
            }

            try 
            {
                if (_serializedMembers.ContainsKey("RecognitionAreaSettingID"))
                {
                    // Each member has its own try block, so a value that Convert.ChangeType cannot
                    // turn into an int leaves only this field at its default while the other
                    // members are still read.
                    _RecognitionAreaSettingID = (int)Convert.ChangeType(_serializedMembers["RecognitionAreaSettingID"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("CameraID"))
                {
                    _CameraID = (int)Convert.ChangeType(_serializedMembers["CameraID"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("HomePresetNo"))
                {
                    // GetObjectData writes nothing when the preset is 0, so a missing entry here
                    // restores the same 0 through the field default.
                    _HomePresetNo = (int)Convert.ChangeType(_serializedMembers["HomePresetNo"], typeof(int));
                
                }
            }
            catch (Exception)
            {
            }


            try 
            {
                if (_serializedMembers.ContainsKey("Description"))
                {
                    _Description = (string)Convert.ChangeType(_serializedMembers["Description"], typeof(string));
                
                }
            }
            catch (Exception)
            {
            }

            // Custom members are restored before the flags are reset, so any change flags they set
            // during restore are cleared as well.
            RestoreCustomObjectData(_serializedMembers);
            // Clears EntityChanged together with every per-field flag, so EntityChanged is restored
            // after it.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(_serializedMembers["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Populates a SerializationInfo with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The SerializationInfo to populate with data.</param>
        /// <param name="context">The destination for this serialization.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Fields that hold their default value are not written. For example, a setting with
            // HomePresetNo 0 and an empty Description produces only the ID, CameraID and
            // EntityChanged entries, and the reading constructor rebuilds the omitted fields from
            // their initial values.
            if (_RecognitionAreaSettingID != default(int))
            {
                info.AddValue("RecognitionAreaSettingID", _RecognitionAreaSettingID);
            }

            if (_CameraID != default(int))
            {
                info.AddValue("CameraID", _CameraID);
            }

            if (_HomePresetNo != default(int))
            {
                info.AddValue("HomePresetNo", _HomePresetNo);
            }

            if (_Description != string.Empty)
            {
                info.AddValue("Description", _Description);
            }


            // EntityChanged is always written because the deserialization constructor reads it
            // back without checking for the key.
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
            
         
        }
        #endregion
        
        #region TeldaliaBase Methods
        public override EntityType EntityType
        {
            get { return EntityType.RecognitionAreaSetting; }
        }

        /// <summary>
        /// Each column is read in its own try block, so a missing or mistyped column leaves that
        /// field at its current value and the remaining columns still load. Fields are assigned
        /// directly, so no change flags, EntityChanged or PropertyChanged events result from a
        /// load.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try 
            {
                _RecognitionAreaSettingID = (int)dr["RecognitionAreaSettingID"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                _CameraID = (int)dr["CameraID"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                // A DBNull preset becomes 0, matching how the three-argument constructor stores a
                // null preset.
                _HomePresetNo = (dr["HomePresetNo"] == DBNull.Value) ? new int() : (int)dr["HomePresetNo"];
            }
            catch (Exception)
            {
            }
            
            try 
            {
                // A DBNull description becomes an empty string rather than null, which
                // GetObjectData then leaves out of the serialized data.
                _Description = (dr["Description"] == DBNull.Value) ? String.Empty : (string)dr["Description"];
            }
            catch (Exception)
            {
            }

            CustomLoadFromReader();
        }
       
        public override void ResetRelatedRefreshTimes()
        {
            // Only the Camera refresh time is reset here. The RecognitionAreaLines time stays as
            // it is, and custom related times are left to ResetCustomRelatedRefreshTimes.
            _CameraUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }
        
        public override int ID 
        { 
            get { return _RecognitionAreaSettingID; }
            // The ID can be assigned only while it is 0 or negative, that is, before the row has
            // an identity. For example, setting 42 on a new entity succeeds, and a later attempt
            // to set 43 throws InvalidRequestException. Unlike the RecognitionAreaSettingID
            // property, this path does not check IsEditable or set any change flag, and it
            // notifies through OnIdChanged.
            set
            {
                if (_RecognitionAreaSettingID <= 0)
                {
                    _RecognitionAreaSettingID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, 
                        "RecognitionAreaSetting", "attempt to change ID value");
                }
            }
        }
        
        public RecognitionAreaSetting Clone()
        {
            // The base copy is cast back to this type so callers get a typed clone.
            return (RecognitionAreaSetting)base.Clone();
        }
        
        public override void ResetChangeFlags()
        {
            // The generated flags, including EntityChanged, are cleared before the custom ones.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        
        #endregion

        #region Generated Public Methods

        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _RecognitionAreaSettingIDChanged = false;
            _CameraIDChanged = false;
            _HomePresetNoChanged = false;
            _DescriptionChanged = false;
        }
        #endregion
        
        #region Generated Public Properties
        [DataColumn(
            ColIndex            = 0, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = false, 
            IsPrimaryKey        = true, 
            IsIdentity          = true)]
        public int RecognitionAreaSettingID 
        { 
            get { return _RecognitionAreaSettingID; }
            // Setters follow one pattern. They refuse edits when IsEditable is false, do nothing
            // when the value is equal, and otherwise record the old and new values for field
            // tracking, set EntityChanged and the field's own flag, store the value and raise
            // PropertyChanged.
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_RecognitionAreaSettingID != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("RecognitionAreaSettingID", _RecognitionAreaSettingID, value);
                    }
                    
            		EntityChanged = true;
            		
    				_RecognitionAreaSettingID = value;
    				_RecognitionAreaSettingIDChanged = true;
                    OnPropertyChanged("RecognitionAreaSettingID");
                }
            }
        }

        public bool RecognitionAreaSettingIDChanged()
        {
            return _RecognitionAreaSettingIDChanged;
        }
        
        [DataColumn(
            ColIndex            = 1, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = false, 
            ForeignType = typeof(Camera), 
            OnUpdate            = RelationActions.NoAction, 
            OnDelete            = RelationActions.NoAction)]
        public int CameraID 
        { 
            get { return _CameraID; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");

                if (_CameraID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("CameraID", _CameraID, value);
                    }
                    
                    EntityChanged = true;
                    
                    _CameraID = value;
                    _CameraIDChanged = true;
                    // Changing the foreign key invalidates the cached Camera, so the next Camera
                    // get may fetch the entity for the new ID. An ID of 0 means no camera, so the
                    // cached object is dropped at once.
                    _CameraUpdatedTime = DateTime.MinValue;
                    if (value == default(int))
                    {
                        _Camera = null;
                    }
                    OnPropertyChanged("CameraID");
                }
            }
        }

        public bool CameraIDChanged()
        {
            return _CameraIDChanged;
        }
        
        [ForeignKey("CameraID", typeof(Camera))]
        public Camera Camera 
        { 
            get 
            {
                DateTime existingHostUpdatedTime = _CameraUpdatedTime;
                // The store is queried only when one is attached and the ID is positive.
                // CheckEntityChangedTime receives a copy of the stored time through ref, and the
                // value it writes back is kept only after a reload, so the next get compares
                // against that time.
                if (DataStore != null && _CameraID > 0 && CheckEntityChangedTime<Camera>(ref existingHostUpdatedTime))
                {
                    _Camera = DataStore.FindEntityByID<Camera>(_CameraID);
                    _CameraUpdatedTime = existingHostUpdatedTime;
                }
                return _Camera;
            }
            set 
            {
                // The object is stored before CameraID is set. If the ID differs, the CameraID
                // setter clears the refresh time, so a later get may replace this object with the
                // store's copy for that ID. A null value sets CameraID to 0, which also drops the
                // cached object.
                _Camera = value;
                CameraID = (value == null ? default(int) : value.ID);
            }
        }

        [DataColumn(
            ColIndex            = 2, 
            SqlDataType         = System.Data.SqlDbType.Int, 
            AllowNull           = true)]
        public int HomePresetNo 
        { 
            get { return _HomePresetNo; }
            set 
            {
                // Same setter pattern as RecognitionAreaSettingID. Setting 0 here is how a missing
                // preset is represented.
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                if (_HomePresetNo != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("HomePresetNo", _HomePresetNo, value);
                    }
                    
            		EntityChanged = true;
            		
    				_HomePresetNo = value;
    				_HomePresetNoChanged = true;
                    OnPropertyChanged("HomePresetNo");
                }
            }
        }

        public bool HomePresetNoChanged()
        {
            return _HomePresetNoChanged;
        }

        /// <summary>
        /// Description of this Recognition Area.
        /// </summary>
        [DataColumn(
            ColIndex            = 3, 
            SqlDataType         = System.Data.SqlDbType.NVarChar, 
            AllowNull           = true, 
            FieldLength         = 80)]
        public string Description 
        { 
            get { return _Description; }
            set 
            {
                if (!IsEditable)
                    throw new System.InvalidOperationException("Can't edit item.");
                    
                // String comparison is by value, so assigning an equal string does not mark the
                // entity as changed.
                if (_Description != value)
                {
                    if (IsTrackingFieldChanges) 
                    {
                       TrackFieldValueChange("Description", _Description, value);
                    }
                    
            		EntityChanged = true;
            		
    				_Description = value;
    				_DescriptionChanged = true;
                    OnPropertyChanged("Description");
                }
            }
        }

        public bool DescriptionChanged()
        {
            return _DescriptionChanged;
        }
        
        #endregion
        #region Foreign Entities
        [NonSerialized]
        private SortedBindingList<RecognitionAreaLine> _RecognitionAreaLines = new SortedBindingList<RecognitionAreaLine>();
        private DateTime _RecognitionAreaLinesUpdatedTime = DateTime.MinValue;
        [ForeignKey("RecognitionAreaSettingID", typeof(RecognitionAreaLine))]
        public SortedBindingList<RecognitionAreaLine> RecognitionAreaLines
        {
            get
            { 
                DateTime existingHostUpdatedTime = _RecognitionAreaLinesUpdatedTime;
                if (DataStore != null && _RecognitionAreaSettingID > 0 && CheckEntityChangedTime<RecognitionAreaLine>(ref existingHostUpdatedTime))
                {
                    // The list is rebuilt by filtering all RecognitionAreaLine entities in the
                    // store on their RecognitionAreaSettingID, so it holds only the lines that
                    // point at this row. It is rebuilt only when CheckEntityChangedTime reports a
                    // change since the stored time.
                    _RecognitionAreaLines = DataStore.GetEntityList<RecognitionAreaLine>().Filter(EntityField.RecognitionAreaLine_RecognitionAreaSettingID, this._RecognitionAreaSettingID);
                    _RecognitionAreaLinesUpdatedTime = existingHostUpdatedTime;
                }
                return _RecognitionAreaLines;
            }
            set
            {
                // An assigned list is kept only until the getter next decides to reload from the
                // store.
                _RecognitionAreaLines = value;
            }
        }
        #endregion
        
              /// <summary>
        /// Compares the values of this instance with another and returns true
        /// if all field values are equal.
        /// </summary>
        /// <param name="obj">Object to compare.</param>
        /// <param name="includeCustomFields">Whether the comparison should include
        /// comparing values of custom fields.</param>
        /// <returns>
        /// Returns true 
        /// only if the objects being compared are of the same type and all
        /// custom field and auto-generated field values are equal, and false otherwise.
        /// </returns>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            // Any other type, or null, fails the cast and the method returns false.
            RecognitionAreaSetting other = obj as RecognitionAreaSetting;
            
            if (other != null)
            {
                // All four generated values are compared, including the ID, so two copies of the
                // same data with different IDs are not equal. For example, two unsaved settings
                // with ID 0, camera 5, preset 0 and description "Gate" match here.
                if (this.RecognitionAreaSettingID == other.RecognitionAreaSettingID
                    && this.CameraID == other.CameraID
                    && this.HomePresetNo == other.HomePresetNo
                    && this.Description == other.Description)
                {
                    // Custom fields are compared only when asked for, and only after every
                    // generated field matches.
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
            return false;
        }   
        
    }
}
