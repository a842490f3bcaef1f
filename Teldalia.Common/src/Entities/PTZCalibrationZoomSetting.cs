/*
 * Holds one zoom calibration entry, a zoom ratio and a zoom value, that belongs to a
 * PTZCalibrationSetting through PTZCalibrationSettingID, the column the parent filters on to build
 * its PTZCalibrationZoomSettings list. Data comes in through the constructors, LoadFromDataReader
 * or the deserializing constructor, and goes out through GetObjectData, which skips fields equal
 * to 0. Public setters check IsEditable, skip unchanged values, and record tracked changes,
 * EntityChanged and a per-field flag before raising PropertyChanged; ResetChangeFlags clears them.
 * The PTZCalibrationSetting property fetches the parent from DataStore on demand and fetches it
 * again when CheckEntityChangedTime reports a newer change.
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
    [Teldalia.Common.Data.TableName("PTZCalibrationZoomSettings")]
    public class PTZCalibrationZoomSetting : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, System.Runtime.Serialization.ISerializable
    {
        #region Private members

        //Define a const for type name
        public const string TypeName = "PTZCalibrationZoomSetting";

        #region Backing fields for the fields of this class

        private int _PTZCalibrationZoomSettingID;
        private bool _PTZCalibrationZoomSettingIDChanged;

        /// <summary>
        /// Foreign key to the parent. The PTZCalibrationSetting getter looks up only ids above 0,
        /// so 0 means there is no parent to load.
        /// </summary>
        private int _PTZCalibrationSettingID;
        private bool _PTZCalibrationSettingIDChanged;

        /// <summary>
        /// Cached parent. GetObjectData doesn't write it, so after deserialization it stays null
        /// until the getter loads it.
        /// </summary>
        [NonSerialized]
        private PTZCalibrationSetting _PTZCalibrationSetting;

        private int _ZoomRatio;
        private bool _ZoomRatioChanged;

        private int _ZoomValue;
        private bool _ZoomValueChanged;

        #endregion //Backing fields for the fields of this class
        
        #region Type name

        public override EntityType EntityType 
        { 
            get 
            { 
                return Common.Entities.EntityType.PTZCalibrationZoomSetting; 
            }
        }

        #endregion //Type name



        #region Member variables for the references to other types and fields that are refreshed on demand

        //Entity reference
        private System.DateTime _PTZCalibrationSettingUpdatedTime = System.DateTime.MinValue;

        #endregion //Member variables for the references to other types and fields that are refreshed on demand

        #endregion //Private members
        #region Constructors

        /// <summary>
        /// Constructor to create a new entity
        /// </summary>
        public PTZCalibrationZoomSetting()
        {
            CustomConstructor();
          
        }

        /// <summary>
        /// Constructor to create a new entity containing mandatory fields
        /// </summary>
        public PTZCalibrationZoomSetting(int __PTZCalibrationSettingID, int __ZoomRatio, int __ZoomValue)
        {
            // Fields are written after CustomConstructor and without the setters, so no change
            // flag, tracked change or notification results.
            CustomConstructor();
            _PTZCalibrationSettingID = __PTZCalibrationSettingID;
            _ZoomRatio = __ZoomRatio;
            _ZoomValue = __ZoomValue;
        }

        #endregion //Constructors
        
        #region Serialization methods

        /// <summary>
        /// Special constructor required by BinaryFormatter when deserializing the object.
        /// </summary>
        public PTZCalibrationZoomSetting(SerializationInfo info, StreamingContext context)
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
                // Each field has its own try block. A missing key, or a value that
                // Convert.ChangeType can't convert, leaves the field at 0 and the rest still load.
                // Because GetObjectData omits zeros, ZoomValue 0 writes nothing and reads back as
                // 0.
                if (fieldValues.ContainsKey("PTZCalibrationZoomSettingID"))
                {
                    _PTZCalibrationZoomSettingID = (int) Convert.ChangeType(fieldValues["PTZCalibrationZoomSettingID"], typeof(int));
                }
            }
            catch {}

			try
            {
                if (fieldValues.ContainsKey("PTZCalibrationSettingID"))
                {
                    _PTZCalibrationSettingID = (int) Convert.ChangeType(fieldValues["PTZCalibrationSettingID"], typeof(int));
                }
            }
            catch {}

			try
            {
                if (fieldValues.ContainsKey("ZoomRatio"))
                {
                    _ZoomRatio = (int) Convert.ChangeType(fieldValues["ZoomRatio"], typeof(int));
                }
            }
            catch {}

			try
            {
                if (fieldValues.ContainsKey("ZoomValue"))
                {
                    _ZoomValue = (int) Convert.ChangeType(fieldValues["ZoomValue"], typeof(int));
                }
            }
            catch {}

			// Read without a key check because GetObjectData always writes this entry; a stream
			// without it throws KeyNotFoundException here.
			bool restoredEntityChanged = (bool)Convert.ChangeType(fieldValues["EntityChanged"], typeof(bool));
			// This first assignment holds while RestoreCustomObjectData runs. ResetChangeFlags
			// then sets EntityChanged to false, which is why it is assigned a second time.
			EntityChanged = restoredEntityChanged;
            
            RestoreCustomObjectData(fieldValues);
            // Clearing the flags last means a deserialized pair begins with no tracked field changes,
            // and EntityChanged keeps its serialized value.
            ResetChangeFlags();
            EntityChanged = restoredEntityChanged;
        }

        /// <summary>
        /// This method required to implement custom serialization by BinaryFormatter
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //Save only modified fields for efficient versioning
            if (_PTZCalibrationZoomSettingID != 0)
            {
                info.AddValue("PTZCalibrationZoomSettingID", _PTZCalibrationZoomSettingID);
            }
            if (_PTZCalibrationSettingID != 0)
            {
                info.AddValue("PTZCalibrationSettingID", _PTZCalibrationSettingID);
            }
            if (_ZoomRatio != 0)
            {
                info.AddValue("ZoomRatio", _ZoomRatio);
            }
            if (_ZoomValue != 0)
            {
                info.AddValue("ZoomValue", _ZoomValue);
            }
            
			// Written whatever its value, because the deserializing constructor requires it. The
			// custom data that follows comes back in the same dictionary.
			info.AddValue("EntityChanged", EntityChanged);

			GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Load values from the database.
        /// </summary>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            try
            {
                // Every column is read in its own try block. A missing column, DBNull or a non-int
                // value makes the read or unbox throw; the exception is swallowed and the field
                // keeps its previous value. Unlike the tolerances in PTZCalibrationSetting, these
                // columns have no DBNull mapping.
                _PTZCalibrationZoomSettingID = (int)dr["PTZCalibrationZoomSettingID"];
            }
            catch {}
            
			try
            {
                _PTZCalibrationSettingID = (int)dr["PTZCalibrationSettingID"];
            }
            catch {}
            
			try
            {
                _ZoomRatio = (int)dr["ZoomRatio"];
            }
            catch {}
            
			try
            {
                _ZoomValue = (int)dr["ZoomValue"];
            }
            catch {}
            
			CustomLoadFromReader();
        }

        #endregion //Serialization methods

        #region Methods to reset flags and related objects

        public override void ResetRelatedRefreshTimes()
        {

			// Clearing the parent timestamp makes the next PTZCalibrationSetting read pass
			// DateTime.MinValue to CheckEntityChangedTime.
			_PTZCalibrationSettingUpdatedTime = System.DateTime.MinValue;
			
            ResetCustomRelatedRefreshTimes();
        }

        #endregion //Methods to reset flags and related objects

        #region Public properties

        public override int ID
        {
            get { return _PTZCalibrationZoomSettingID; }
            set 
            {
				// Set-once rule: a value is accepted, and OnIdChanged called, only while the
				// current identity is 0 or negative; any later set throws InvalidRequestException.
				// Unlike the PTZCalibrationZoomSettingID setter, this path records no field change
				// itself.
				if (_PTZCalibrationZoomSettingID <= 0)
				{
                    _PTZCalibrationZoomSettingID = value;
                    OnIdChanged(value);
				}
				else
					throw new InvalidRequestException(
                        SeverityLevel.Critical, LoggingLevel.Production, "PTZCalibrationZoomSetting", "attempt to change ID value");
            }
        }

        /// <summary>
        /// This function allows creation of a clone of an entity, It
        /// inherits functionality from the parent class besides calling the parent class's
        /// function.
        /// </summary>
        /// <returns>A clone of the original entity.</returns>
        public PTZCalibrationZoomSetting Clone()
        {
            return (PTZCalibrationZoomSetting)base.Clone();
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
			
			_PTZCalibrationZoomSettingIDChanged = false;
			
			_PTZCalibrationSettingIDChanged = false;
			
			_ZoomRatioChanged = false;
			
			_ZoomValueChanged = false;
		}

        #endregion //Methods dealing with private member variables

        #region Public methods to access the backing fields

        [Teldalia.Common.Data.DataColumn(ColIndex=0, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true )]
        public int PTZCalibrationZoomSettingID
        {
            get 
			{				
                return _PTZCalibrationZoomSettingID;
            }
			set
			{
			    // Same order as every setter here: editability check, no-op on an equal value,
			    // tracked old and new pair, EntityChanged, assignment, field flag, then
			    // PropertyChanged once the new value is in place.
			    if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
					            
	            if (_PTZCalibrationZoomSettingID != value)
				{
				    if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("PTZCalibrationZoomSettingID", _PTZCalibrationZoomSettingID, value);
					}
			    		
                    EntityChanged = true;
                    _PTZCalibrationZoomSettingID = value;
					_PTZCalibrationZoomSettingIDChanged = true;
					
					OnPropertyChanged("PTZCalibrationZoomSettingID");
				}
			}
        }

        public bool PTZCalibrationZoomSettingIDChanged()
        {
            return _PTZCalibrationZoomSettingIDChanged;
        }
        
		[Teldalia.Common.Data.DataColumn(ColIndex=1, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, ForeignType=typeof(PTZCalibrationSetting), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade )]
        public int PTZCalibrationSettingID
        {
            get 
			{				
                return _PTZCalibrationSettingID;
            }
			set
			{
			    if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
					            
	            // A new parent id resets the parent timestamp so the getter asks again. Id 0 also
	            // drops the cached parent, which the getter would never replace because it only
	            // loads ids above 0.
	            if (_PTZCalibrationSettingID != value)
				{
				    if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("PTZCalibrationSettingID", _PTZCalibrationSettingID, value);
					}
			    					    
					//Reset the Time
					_PTZCalibrationSettingUpdatedTime = System.DateTime.MinValue;
					if (value == 0)
						_PTZCalibrationSetting = null;
					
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
        
		[Teldalia.Common.Data.ForeignKey("PTZCalibrationSettingID", typeof(PTZCalibrationSetting))]
        public PTZCalibrationSetting PTZCalibrationSetting
        {
            get 
			{			
			    // With no DataStore or a non-positive id, the cached object is returned unchanged.
			    // Otherwise a copy of the timestamp goes to CheckEntityChangedTime by ref, and
			    // only when that returns true is the parent fetched by id and the new timestamp
			    // kept.
			    if (DataStore!= null && _PTZCalibrationSettingID >0)	
				{
				    System.DateTime updatedTime = _PTZCalibrationSettingUpdatedTime;
					if (CheckEntityChangedTime<PTZCalibrationSetting>( ref updatedTime))
					{
						_PTZCalibrationSetting = DataStore.FindEntityByID<PTZCalibrationSetting>(_PTZCalibrationSettingID );
    					_PTZCalibrationSettingUpdatedTime = updatedTime;
					}
				}
				return _PTZCalibrationSetting;
            }
			set
			{
			    // Caches the object, then routes its ID through the PTZCalibrationSettingID setter
			    // for the editability check, tracking and notification. Null sets the id to 0,
			    // which clears the cache again. An object whose ID equals the current one leaves
			    // the timestamp untouched.
			    _PTZCalibrationSetting = value;
	            PTZCalibrationSettingID = value == null ? 0 : value.ID;
			}
        }
        
		[Teldalia.Common.Data.DataColumn(ColIndex=2, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false)]
        public int ZoomRatio
        {
            get 
			{				
                return _ZoomRatio;
            }
			set
			{
			    if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
					            
	            if (_ZoomRatio != value)
				{
				    if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("ZoomRatio", _ZoomRatio, value);
					}
			    		
                    EntityChanged = true;
                    _ZoomRatio = value;
					_ZoomRatioChanged = true;
					
					OnPropertyChanged("ZoomRatio");
				}
			}
        }

        public bool ZoomRatioChanged()
        {
            return _ZoomRatioChanged;
        }
        
		[Teldalia.Common.Data.DataColumn(ColIndex=3, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false)]
        public int ZoomValue
        {
            get 
			{				
                return _ZoomValue;
            }
			set
			{
			    if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
					            
	            if (_ZoomValue != value)
				{
				    if (IsTrackingFieldChanges)
					{
						TrackFieldValueChange("ZoomValue", _ZoomValue, value);
					}
			    		
                    EntityChanged = true;
                    _ZoomValue = value;
					_ZoomValueChanged = true;
					
					OnPropertyChanged("ZoomValue");
				}
			}
        }

        public bool ZoomValueChanged()
        {
            return _ZoomValueChanged;
        }
        
		#endregion //Public methods to access the backing fields

        #region Equality method

        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            PTZCalibrationZoomSetting other =  obj as PTZCalibrationZoomSetting;
            if (other != null)
            {
                 // All four columns, identity included, must match, and the cached parent is not
                 // compared. A null obj or one of another type gives false. When
                 // includeCustomFields is set, a match on all four then depends on
                 // AreCustomFieldsEqual.
                 if ((PTZCalibrationZoomSettingID == other.PTZCalibrationZoomSettingID) &&
                    (PTZCalibrationSettingID == other.PTZCalibrationSettingID) &&
                    (ZoomRatio == other.ZoomRatio) &&
                    (ZoomValue == other.ZoomValue) )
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
    } //End of class PTZCalibrationZoomSetting
} //End of namespace
