/*
 * Holds one calibration record for a camera: its maximum tilt and pan values, its tilt and pan
 * tolerances, and an identity assigned by the store. Values come in through the constructors,
 * LoadFromDataReader or the deserializing constructor, and go out through GetObjectData. Each
 * public setter checks IsEditable, ignores unchanged values, records tracked changes, then sets
 * EntityChanged and a per-field flag before notifying listeners. ResetChangeFlags clears those
 * flags, and the deserializing constructor calls it last. Camera and PTZCalibrationZoomSettings
 * load related records from DataStore on demand, reloading when CheckEntityChangedTime reports a
 * newer change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common;


namespace Teldalia.Common.Entities
{
    [Serializable]
    [Teldalia.Common.Data.TableName("PTZCalibrationSettings")]
    public class PTZCalibrationSetting : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable
    {
        #region Private members

        //Define a const for type name
        public const string TypeName = "PTZCalibrationSetting";

        #region Backing fields for the fields of this class

        /// <summary>
        /// Store identity, 0 until assigned; the ID setter accepts a new value only while this is 0
        /// or negative.
        /// </summary>
        private int _PTZCalibrationSettingID;
        /// <summary>
        /// Per-field flags like this one are set only by the matching property setter and cleared
        /// by _ResetChangeFlags; constructors and LoadFromDataReader write the backing fields
        /// directly and leave the flags false.
        /// </summary>
        private bool _PTZCalibrationSettingIDChanged;

        private int _CameraID;
        private bool _CameraIDChanged;

        /// <summary>
        /// Cached related camera. GetObjectData never writes it, so a deserialized entity starts
        /// with it null and the Camera getter refills it from DataStore.
        /// </summary>
        [NonSerialized]
        private Camera _Camera;

        private int _MaxTiltValue;
        private bool _MaxTiltValueChanged;

        private int _MaxPanValue;
        private bool _MaxPanValueChanged;

        /// <summary>
        /// The tolerances may be null in the table and in the mandatory-field constructor, but they
        /// are held as int. A missing value becomes 0, so null and 0 can't be told apart
        /// afterwards.
        /// </summary>
        private int _ToleranceTilt;
        private bool _ToleranceTiltChanged;

        private int _TolerancePan;
        private bool _TolerancePanChanged;

        #endregion //Backing fields for the fields of this class
        
        #region Type name

        public override EntityType EntityType 
        { 
            get 
            { 
                return Common.Entities.EntityType.PTZCalibrationSetting; 
            }
        }

        #endregion //Type name



        #region Member variables for the references to other types and fields that are refreshed on demand

        //Entity reference
        private System.DateTime _CameraUpdatedTime = System.DateTime.MinValue;

        //Collection reference
        [NonSerialized]
        private SortedBindingList<PTZCalibrationZoomSetting> _PTZCalibrationZoomSettings = new SortedBindingList<PTZCalibrationZoomSetting>();
        //Child first Update time
        private System.DateTime _PTZCalibrationZoomSettingsUpdatedTime = System.DateTime.MinValue;

        #endregion //Member variables for the references to other types and fields that are refreshed on demand

        #endregion //Private members
        #region Constructors

        /// <summary>
        /// Constructor to create a new entity
        /// </summary>
        public PTZCalibrationSetting()
        {
            CustomConstructor();
          
        }

        /// <summary>
        /// Constructor to create a new entity containing mandatory fields
        /// </summary>
        public PTZCalibrationSetting(int __CameraID, int __MaxTiltValue, int __MaxPanValue, int? __ToleranceTilt, int? __TolerancePan)
        {
            // CustomConstructor runs first, so the assignments below overwrite anything it sets on
            // these fields. They bypass the setters, so no change flag, tracked change or
            // PropertyChanged results.
            CustomConstructor();
            _CameraID = __CameraID;
            _MaxTiltValue = __MaxTiltValue;
            _MaxPanValue = __MaxPanValue;
            // Example: passing null for __ToleranceTilt stores 0, the same value a DBNull column
            // gives in LoadFromDataReader.
            _ToleranceTilt = __ToleranceTilt ?? default(int);
            _TolerancePan = __TolerancePan ?? default(int);
        }

        #endregion //Constructors
        
        #region Serialization methods

        /// <summary>
        /// Special constructor required by BinaryFormatter when deserializing the object.
        /// </summary>
        public PTZCalibrationSetting(SerializationInfo info, StreamingContext context)
        {
            Dictionary<string, object> fieldValues = new Dictionary<string, object>();

            //Load serialized values in a dictionary so the dependent values can be initialized in the right order
            foreach (SerializationEntry entry in info) 
            {
                fieldValues[entry.Name] = entry.Value;
            }

            //Initialize values which others depend upon.
            
			try
            {
                // Each field is read in its own try block. A missing key, or a value that
                // Convert.ChangeType can't turn into an int, leaves the field at 0, and the
                // remaining fields still load.
                if (fieldValues.ContainsKey("PTZCalibrationSettingID"))
                {
                    _PTZCalibrationSettingID = (int) Convert.ChangeType(fieldValues["PTZCalibrationSettingID"], typeof(int));
                }
            }
            catch {}

			try
            {
                if (fieldValues.ContainsKey("CameraID"))
                {
                    _CameraID = (int) Convert.ChangeType(fieldValues["CameraID"], typeof(int));
                }
            }
            catch {}

			try
            {
                if (fieldValues.ContainsKey("MaxTiltValue"))
                {
                    _MaxTiltValue = (int) Convert.ChangeType(fieldValues["MaxTiltValue"], typeof(int));
                }
            }
            catch {}

			try
            {
                if (fieldValues.ContainsKey("MaxPanValue"))
                {
                    _MaxPanValue = (int) Convert.ChangeType(fieldValues["MaxPanValue"], typeof(int));
                }
            }
            catch {}

			try
            {
                if (fieldValues.ContainsKey("ToleranceTilt"))
                {
                    _ToleranceTilt = (int) Convert.ChangeType(fieldValues["ToleranceTilt"], typeof(int));
                }
            }
            catch {}

			try
            {
                if (fieldValues.ContainsKey("TolerancePan"))
                {
                    _TolerancePan = (int) Convert.ChangeType(fieldValues["TolerancePan"], typeof(int));
                }
            }
            catch {}

			// Read without a key check because GetObjectData always writes this entry; a stream
			// without it makes the dictionary indexer throw KeyNotFoundException here.
			bool entityChanged = (bool)Convert.ChangeType(fieldValues["EntityChanged"], typeof(bool));
            
            RestoreCustomObjectData(fieldValues);
            // Change flags are cleared last, so a deserialized record starts with no field marked
            // changed. EntityChanged is then set back to the value read just above.
            ResetChangeFlags();
            EntityChanged = entityChanged;
        }

        /// <summary>
        /// This method required to implement custom serialization by BinaryFormatter
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //Save only modified fields for efficient versioning
            if (_PTZCalibrationSettingID != 0)
            {
                // Fields equal to 0 are omitted, and the deserializing constructor leaves a
                // missing key at 0, so the round trip still restores them; for example,
                // TolerancePan 0 writes no entry and reads back as 0.
                info.AddValue("PTZCalibrationSettingID", _PTZCalibrationSettingID);
            }
            if (_CameraID != 0)
            {
                info.AddValue("CameraID", _CameraID);
            }
            if (_MaxTiltValue != 0)
            {
                info.AddValue("MaxTiltValue", _MaxTiltValue);
            }
            if (_MaxPanValue != 0)
            {
                info.AddValue("MaxPanValue", _MaxPanValue);
            }
            if (_ToleranceTilt != 0)
            {
                info.AddValue("ToleranceTilt", _ToleranceTilt);
            }
            if (_TolerancePan != 0)
            {
                info.AddValue("TolerancePan", _TolerancePan);
            }
            
			// Written whatever its value, because the deserializing constructor requires this key.
			info.AddValue("EntityChanged", EntityChanged);

			// Custom data is added after the generated fields, and RestoreCustomObjectData later
			// receives the same dictionary holding every entry.
			GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Load values from the database.
        /// </summary>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            try
            {
                // Each column is read in its own try block. An exception from the read or the
                // unbox (a missing column, DBNull or a non-int value) is swallowed, and the field
                // keeps its previous value.
                _PTZCalibrationSettingID = (int)dr["PTZCalibrationSettingID"];
            }
            catch {}
            
			try
            {
                _CameraID = (int)dr["CameraID"];
            }
            catch {}
            
			try
            {
                _MaxTiltValue = (int)dr["MaxTiltValue"];
            }
            catch {}
            
			try
            {
                _MaxPanValue = (int)dr["MaxPanValue"];
            }
            catch {}
            
			try
            {
                // The nullable tolerance columns map DBNull to 0 instead of letting the unbox
                // fail.
                _ToleranceTilt = (dr["ToleranceTilt"] == DBNull.Value )? default(int) : (int)dr["ToleranceTilt"];
            }
            catch {}
            
			try
            {
                _TolerancePan = (dr["TolerancePan"] == DBNull.Value )? default(int) : (int)dr["TolerancePan"];
            }
            catch {}
            
			// Called once every column has been assigned; this method sets no change flags and
			// leaves EntityChanged alone.
			CustomLoadFromReader();
        }

        #endregion //Serialization methods

        #region Methods to reset flags and related objects

        public override void ResetRelatedRefreshTimes()
        {

			// Clearing the camera timestamp makes the next Camera read pass DateTime.MinValue to
			// CheckEntityChangedTime.
			_CameraUpdatedTime = System.DateTime.MinValue;
			
            ResetCustomRelatedRefreshTimes();
        }

        #endregion //Methods to reset flags and related objects

        #region Public properties

        public override int ID
        {
            get { return _PTZCalibrationSettingID; }
            set 
            {
				// The identity can be set only while it is 0 or negative. Example: a new entity
				// holding 0 accepts 17 and calls OnIdChanged(17), and any later set throws
				// InvalidRequestException. Unlike the PTZCalibrationSettingID setter, this path
				// doesn't itself call TrackFieldValueChange, set EntityChanged or call
				// OnPropertyChanged.
				if (_PTZCalibrationSettingID <= 0)
				{
                    _PTZCalibrationSettingID = value;
                    OnIdChanged(value);
				}
				else
					throw new InvalidRequestException(
                        SeverityLevel.Critical, LoggingLevel.Production, "PTZCalibrationSetting", "attempt to change ID value");
            }
        }

        /// <summary>
        /// This function allows creation of a clone of an entity, It
        /// inherits functionality from the parent class besides calling the parent class's
        /// function.
        /// </summary>
        /// <returns>A clone of the original entity.</returns>
        public PTZCalibrationSetting Clone()
        {
            // The cast expects base.Clone to return a PTZCalibrationSetting; any other type throws
            // InvalidCastException.
            return (PTZCalibrationSetting)base.Clone();
        }

        #endregion //Public properties
        
        #region Methods dealing with private member variables
        public override void ResetChangeFlags()
        {
            // The generated flags, EntityChanged included, are cleared before
            // ResetCustomChangeFlags runs.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }
        
		private void _ResetChangeFlags()
        {
		    
			EntityChanged = false;
			
			_PTZCalibrationSettingIDChanged = false;
			
			_CameraIDChanged = false;
			
			_MaxTiltValueChanged = false;
			
			_MaxPanValueChanged = false;
			
			_ToleranceTiltChanged = false;
			
			_TolerancePanChanged = false;
		}

        #endregion //Methods dealing with private member variables

        #region Public methods to access the backing fields

        [Teldalia.Common.Data.DataColumn(ColIndex=0, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true )]
        public int PTZCalibrationSettingID
        {
            get 
			{				
                return _PTZCalibrationSettingID;
            }
			set
			{
			    // Every setter here follows one order: reject the change when not editable, return
			    // quietly on an equal value (no tracking, no event), record the old and new values
			    // if tracking, set EntityChanged, assign, set the field flag, and only then raise
			    // PropertyChanged, so handlers read the new value.
			    if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
					            
	            if (_PTZCalibrationSettingID != value)
				{
				    if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("PTZCalibrationSettingID", _PTZCalibrationSettingID, value);
					}
			    		
                    EntityChanged = true;
                    _PTZCalibrationSettingID = value;
					_PTZCalibrationSettingIDChanged = true;
					
					OnPropertyChanged("PTZCalibrationSettingID");
				}
			}
        }

        public bool PTZCalibrationSettingIDChanged()
        {
            return _PTZCalibrationSettingIDChanged;
        }
        
		[Teldalia.Common.Data.DataColumn(ColIndex=1, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, ForeignType=typeof(Camera), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade )]
        public int CameraID
        {
            get 
			{				
                return _CameraID;
            }
			set
			{
			    if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
					            
	            // A new camera id clears the camera timestamp so the getter asks again. Setting 0
	            // also drops the cached object, because the getter only loads ids above 0 and
	            // would otherwise keep returning the old camera.
	            if (_CameraID != value)
				{
				    if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("CameraID", _CameraID, value);
					}
			    					    
					//Reset the Time
					_CameraUpdatedTime = System.DateTime.MinValue;
					if (value == 0)
						_Camera = null;
					
                    EntityChanged = true;
                    _CameraID = value;
					_CameraIDChanged = true;
					
					OnPropertyChanged("CameraID");
				}
			}
        }

        public bool CameraIDChanged()
        {
            return _CameraIDChanged;
        }
        
		[Teldalia.Common.Data.ForeignKey("CameraID", typeof(Camera))]
        public Camera Camera
        {
            get 
			{			
			    // With no DataStore or a non-positive id, the cached field is returned as it is,
			    // which may be null or an object assigned through the setter. Otherwise a copy of
			    // the timestamp goes to CheckEntityChangedTime by ref, and the camera and
			    // timestamp are replaced only when that call returns true.
			    if (DataStore!= null && _CameraID >0)	
				{
				    System.DateTime updatedTime = _CameraUpdatedTime;
					if (CheckEntityChangedTime<Camera>( ref updatedTime))
					{
						_Camera = DataStore.FindEntityByID<Camera>(_CameraID );
    					_CameraUpdatedTime = updatedTime;
					}
				}
				return _Camera;
            }
			set
			{
			    // The object is cached first, then its id goes through the CameraID setter, so the
			    // editability check, tracking and notification all apply. A null value becomes id
			    // 0, which clears the cache there. A camera whose ID equals the current CameraID
			    // changes nothing in that setter, so the timestamp isn't reset.
			    _Camera = value;
	            CameraID = value == null ? 0 : value.ID;
			}
        }
        
		[Teldalia.Common.Data.DataColumn(ColIndex=2, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false)]
        public int MaxTiltValue
        {
            get 
			{				
                return _MaxTiltValue;
            }
			set
			{
			    if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
					            
	            if (_MaxTiltValue != value)
				{
				    if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("MaxTiltValue", _MaxTiltValue, value);
					}
			    		
                    EntityChanged = true;
                    _MaxTiltValue = value;
					_MaxTiltValueChanged = true;
					
					OnPropertyChanged("MaxTiltValue");
				}
			}
        }

        public bool MaxTiltValueChanged()
        {
            return _MaxTiltValueChanged;
        }
        
		[Teldalia.Common.Data.DataColumn(ColIndex=3, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false)]
        public int MaxPanValue
        {
            get 
			{				
                return _MaxPanValue;
            }
			set
			{
			    if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
					            
	            if (_MaxPanValue != value)
				{
				    if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("MaxPanValue", _MaxPanValue, value);
					}
			    		
                    EntityChanged = true;
                    _MaxPanValue = value;
					_MaxPanValueChanged = true;
					
					OnPropertyChanged("MaxPanValue");
				}
			}
        }

        public bool MaxPanValueChanged()
        {
            return _MaxPanValueChanged;
        }
        
		[Teldalia.Common.Data.DataColumn(ColIndex=4, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
        public int ToleranceTilt
        {
            get 
			{				
                return _ToleranceTilt;
            }
			set
			{
			    if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
					            
	            if (_ToleranceTilt != value)
				{
				    if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("ToleranceTilt", _ToleranceTilt, value);
					}
			    		
                    EntityChanged = true;
                    _ToleranceTilt = value;
					_ToleranceTiltChanged = true;
					
					OnPropertyChanged("ToleranceTilt");
				}
			}
        }

        public bool ToleranceTiltChanged()
        {
            return _ToleranceTiltChanged;
        }
        
		[Teldalia.Common.Data.DataColumn(ColIndex=5, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
        public int TolerancePan
        {
            get 
			{				
                return _TolerancePan;
            }
			set
			{
			    if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
					            
	            if (_TolerancePan != value)
				{
				    if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("TolerancePan", _TolerancePan, value);
					}
			    		
                    EntityChanged = true;
                    _TolerancePan = value;
					_TolerancePanChanged = true;
					
					OnPropertyChanged("TolerancePan");
				}
			}
        }

        public bool TolerancePanChanged()
        {
            return _TolerancePanChanged;
        }
        
		#endregion //Public methods to access the backing fields

		#region Public reference type property accessors
        
        [Teldalia.Common.Data.ForeignKey("PTZCalibrationSettingID", typeof(PTZCalibrationZoomSetting))]
        public SortedBindingList<PTZCalibrationZoomSetting> PTZCalibrationZoomSettings
        {
            get 
			{			
			    System.DateTime updatedTime = _PTZCalibrationZoomSettingsUpdatedTime;
				// With no DataStore or an unsaved id of 0, the list held locally is returned.
				// Because field initializers run in every constructor, including the deserializing
				// one, that list starts out empty. Otherwise, when CheckEntityChangedTime returns
				// true, the list is rebuilt by filtering all stored zoom settings whose
				// PTZCalibrationSettingID equals this id, replacing whatever was held.
				if (DataStore!= null && _PTZCalibrationSettingID >0 )	
				{
    				if (CheckEntityChangedTime<PTZCalibrationZoomSetting>( ref updatedTime))
					{
					    _PTZCalibrationZoomSettings = 
							DataStore.GetEntityList<PTZCalibrationZoomSetting>( ).Filter(EntityField.PTZCalibrationZoomSetting_PTZCalibrationSettingID, _PTZCalibrationSettingID);
                        _PTZCalibrationZoomSettingsUpdatedTime = updatedTime;
					}
				}
				
				return _PTZCalibrationZoomSettings;
            }
			set
			{
			    // Assigning a list leaves the timestamp unchanged, so a later get may still
			    // replace it with the filtered list from the store.
			    _PTZCalibrationZoomSettings = value;
			}
        }

        #endregion //Public reference type property accessors

        #region Equality method

        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            PTZCalibrationSetting other =  obj as PTZCalibrationSetting;
            if (other != null)
            {
                 // Every column, the identity included, must match, so two records with equal
                 // values but different ids are unequal; the cached camera and the zoom list are
                 // not compared. A null obj or one of another type gives false.
                 if ((PTZCalibrationSettingID == other.PTZCalibrationSettingID) &&
                    (CameraID == other.CameraID) &&
                    (MaxTiltValue == other.MaxTiltValue) &&
                    (MaxPanValue == other.MaxPanValue) &&
                    (ToleranceTilt == other.ToleranceTilt) &&
                    (TolerancePan == other.TolerancePan) )
                {
				
                    if (!includeCustomFields)
                        return true;
                    else
                        return AreCustomFieldsEqual(obj);
                }
                else
                    return false;
            }
			else
                return false;
        }
        #endregion //Equality method
    } //End of class PTZCalibrationSetting
} //End of namespace
