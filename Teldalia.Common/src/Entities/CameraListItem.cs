/*
 * Maps a CameraListItems row linking one camera list to one camera, with its own identity key and
 * two foreign keys. Each foreign key has an ID property and a navigation property. The navigation
 * property caches the related entity together with a timestamp and looks it up in the DataStore by
 * ID when CheckEntityChangedTime allows. Changing an ID resets that timestamp and, for 0, drops
 * the cached object, so the ID and the navigation property stay in step. Serialization writes only
 * the IDs and the dirty flag; related objects are reloaded lazily afterward.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Entities;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    [Serializable]
    [TableName("CameraListItems")]
    
    public class CameraListItem : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
		public const string TypeName = "CameraListItem";

		#region Implementation of ISerializable

		public CameraListItem(SerializationInfo info, StreamingContext context)
		{
			// GetObjectData writes each ID only when nonzero, so a missing entry leaves that ID at
			// 0; the three IDs convert independently.
			Dictionary<string, object> fields = new Dictionary<string, object>();

			foreach (var field in info)
				fields[field.Name] = field.Value;

			try
			{
				if (fields.ContainsKey("CameraListItemID"))
					this._CameraListItemID = (int) Convert.ChangeType(fields["CameraListItemID"], typeof(int));
			}
			catch { }

			try
			{
				if (fields.ContainsKey("CameraListID"))
					this._CameraListID = (int) Convert.ChangeType(fields["CameraListID"], typeof(int));
			}
			catch { }

			try
			{
				if (fields.ContainsKey("CameraID"))
					this._CameraID = (int) Convert.ChangeType(fields["CameraID"], typeof(int));
			}
			catch { }


			RestoreCustomObjectData(fields);			
			this.ResetChangeFlags();
			// Read back after ResetChangeFlags so the restored dirty state survives the reset.
			this.EntityChanged = (bool)Convert.ChangeType(fields["EntityChanged"], typeof(bool));
		}

        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this._CameraListItemID != 0)
				info.AddValue("CameraListItemID", this._CameraListItemID);
			if (this._CameraListID != 0)
				info.AddValue("CameraListID", this._CameraListID);
			if (this._CameraID != 0)
				info.AddValue("CameraID", this._CameraID);
		
			
			info.AddValue("EntityChanged", EntityChanged);			

			GetCustomObjectData(info, context);
		}
		#endregion

		public override void LoadFromDataReader(IDataReader dr)
		{
			try { this._CameraListItemID = (int) dr["CameraListItemID"]; } catch { }
			// A NULL foreign key is stored as 0, which the navigation getters treat as no
			// reference.
			try { this._CameraListID = dr["CameraListID"] == DBNull.Value ? 0 : (int) dr["CameraListID"]; } catch { }
			try { this._CameraID = dr["CameraID"] == DBNull.Value ? 0 : (int) dr["CameraID"]; } catch { }
						
			CustomLoadFromReader();
		}

        public override void ResetRelatedRefreshTimes()
        {
        	// MinValue makes the next Camera or CameraList read start the CheckEntityChangedTime
        	// check from scratch.
        	this._CameraListUpdatedTime = DateTime.MinValue;
        	this._CameraUpdatedTime = DateTime.MinValue;
        	
			ResetCustomRelatedRefreshTimes();
		}

        public override EntityType EntityType {
            get { return EntityType.CameraListItem; }
        }

    	public override int ID
    	{
    		get { return _CameraListItemID; }
    		set
    		{
    			// The key can be assigned only while it is 0 or negative; a second assignment
    			// throws.
    			if (_CameraListItemID <= 0)
    			{
    				_CameraListItemID = value;
    				OnIdChanged(value);    					
    			}
    			else throw new InvalidRequestException(SeverityLevel.Critical,
    									              LoggingLevel.Production,
    									              "CameraListItem",
                                                      "attempt to change ID value");
    		}
    	}        
    	
new 		public CameraListItem Clone()
		{
			return (CameraListItem)base.Clone();
		}
    	
    	public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            
            ResetCustomChangeFlags();
        }

		private void _ResetChangeFlags()
        {
            EntityChanged = false;
			
			this._CameraListItemIDChanged = false;
			this._CameraListIDChanged = false;
			this._CameraIDChanged = false;
        }

		private int 		_CameraListItemID;

        private bool		_CameraListItemIDChanged;
		private int 		_CameraListID;

        private bool		_CameraListIDChanged;
		/// <summary>
		/// Cached related objects aren't written by GetObjectData; after deserialization they stay
		/// null until a navigation getter loads them.
		/// </summary>
		[NonSerialized]
		private CameraList 		_CameraList;
		private int 		_CameraID;

        private bool		_CameraIDChanged;
		[NonSerialized]
		private Camera 		_Camera;

		private DateTime 	_CameraListUpdatedTime = DateTime.MinValue;
		private DateTime 	_CameraUpdatedTime = DateTime.MinValue;
	
		
        public CameraListItem() {
			CustomConstructor();
        }

		
		/// <summary>
		/// Null arguments become 0; the fields are set directly, so no change flags, tracked values
		/// or PropertyChanged events result.
		/// </summary>
		public CameraListItem(int? __CameraListID, int? __CameraID) {
			CustomConstructor();
						
			this._CameraListID = __CameraListID.GetValueOrDefault();
			this._CameraID = __CameraID.GetValueOrDefault();
		}

		

		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity = true)]
		public int CameraListItemID
        {
            get {return this._CameraListItemID;}
            set
            {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
                if (this._CameraListItemID != value)
				{	
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("CameraListItemID", this._CameraListItemID, value);
					this.EntityChanged = true;
                    this._CameraListItemID = value;
					
                    this._CameraListItemIDChanged = true;					                    
                    OnPropertyChanged("CameraListItemID");
				}
            }
        }

        public bool CameraListItemIDChanged()
        {
            return this._CameraListItemIDChanged;
        }
        
    

		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(global::Teldalia.Common.Entities.CameraList), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int CameraListID
        {
            get {return this._CameraListID;}
            set
            {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
                if (this._CameraListID != value)
				{	
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("CameraListID", this._CameraListID, value);
					this.EntityChanged = true;
                    this._CameraListID = value;
					
                    this._CameraListIDChanged = true;					
					
					// Resetting the timestamp makes the next CameraList get look the list up again
					// for the new ID; for 0 the cache is cleared because the getter never loads
					// for IDs of 0 or less.
					this._CameraListUpdatedTime = DateTime.MinValue;
					
					if (value == 0) 
                       this._CameraList = null;

                    OnPropertyChanged("CameraListID");
				}
            }
        }

        public bool CameraListIDChanged()
        {
            return this._CameraListIDChanged;
        }
        
		
		[ForeignKey("CameraListID", typeof(CameraList))]
		public CameraList CameraList
		{
			get
			{
				// Loads only when a DataStore is attached, the ID is positive and
				// CheckEntityChangedTime returns true; the updated timestamp is kept only after
				// such a load.
				DateTime _cameraListUpdatedTime = this._CameraListUpdatedTime;
				if (this.DataStore != null && this._CameraListID > 0 && this.CheckEntityChangedTime<global::Teldalia.Common.Entities.CameraList>(ref _cameraListUpdatedTime))
				{
					this._CameraList = this.DataStore.FindEntityByID<global::Teldalia.Common.Entities.CameraList>(this._CameraListID);
					this._CameraListUpdatedTime = _cameraListUpdatedTime;
				}
				return this._CameraList;
			}
			set
			{
				// Caches the object first, then syncs CameraListID; e.g. a list with ID 7 while
				// CameraListID is 3 records 3 to 7 and resets the timestamp, the same ID changes
				// nothing more, and null sets the ID to 0.
				this._CameraList = value;
                this.CameraListID = value == null ? 0 : value.ID;
			}
		}
		

		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int, AllowNull=true, ForeignType=typeof(global::Teldalia.Common.Entities.Camera), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int CameraID
        {
            get {return this._CameraID;}
            set
            {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
                if (this._CameraID != value)
				{	
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("CameraID", this._CameraID, value);
					this.EntityChanged = true;
                    this._CameraID = value;
					
                    this._CameraIDChanged = true;					
					
					this._CameraUpdatedTime = DateTime.MinValue;
					
					if (value == 0) 
                       this._Camera = null;

                    OnPropertyChanged("CameraID");
				}
            }
        }

        public bool CameraIDChanged()
        {
            return this._CameraIDChanged;
        }
        
		
		[ForeignKey("CameraID", typeof(Camera))]
		public Camera Camera
		{
			get
			{
				DateTime _cameraUpdatedTime = this._CameraUpdatedTime;
				if (this.DataStore != null && this._CameraID > 0 && this.CheckEntityChangedTime<global::Teldalia.Common.Entities.Camera>(ref _cameraUpdatedTime))
				{
					this._Camera = this.DataStore.FindEntityByID<global::Teldalia.Common.Entities.Camera>(this._CameraID);
					this._CameraUpdatedTime = _cameraUpdatedTime;
				}
				return this._Camera;
			}
			set
			{
				// Same order as the CameraList setter: cache the object, then sync CameraID.
				this._Camera = value;
                this.CameraID = value == null ? 0 : value.ID;
			}
		}
		
		
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// Only the three key columns are compared; null or another type gives false, and
			// custom fields count only when includeCustomFields is true.
			var item = obj as CameraListItem;
			if (item != null)
			{
			 	if (CameraListItemID == item.CameraListItemID &&
			CameraListID == item.CameraListID &&
			CameraID == item.CameraID)
			 	{
			 		return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
			 	}					
				return false;
			}
			return false;
		}
	}
}
