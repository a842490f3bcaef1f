/*
 * Maps a row of the CameraLists table to an editable entity with an integer key and an optional
 * description, and exposes the items that belong to the list. Values come in through
 * LoadFromDataReader or the serialization constructor, change through setters that raise per-field
 * and entity-wide change flags, and go out through GetObjectData. CameraListItems is loaded lazily
 * from the DataStore by filtering every CameraListItem on this list's ID, and the result is cached
 * with a timestamp.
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
    [TableName("CameraLists")]
    
    public class CameraList : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
		public const string TypeName = "CameraList";

		/// <summary>
		/// Matches FieldLength on the Description column below.
		/// </summary>
		public const int MaxLengthDescription = 100;

		#region Implementation of ISerializable

		public CameraList(SerializationInfo info, StreamingContext context)
		{
			// The stream is copied into a dictionary so each entry can be probed with ContainsKey;
			// GetObjectData skips a zero ID and an empty description, so an absent entry keeps the
			// default of 0 or string.Empty.
			Dictionary<string, object> fields = new Dictionary<string, object>();

			foreach (var field in info)
				fields[field.Name] = field.Value;

			// Each field converts in its own try, so one bad value leaves only that field at its
			// default.
			try
			{
				if (fields.ContainsKey("CameraListID"))
					this._CameraListID = (int) Convert.ChangeType(fields["CameraListID"], typeof(int));
			}
			catch { }

			try
			{
				if (fields.ContainsKey("Description"))
					this._Description = (string) Convert.ChangeType(fields["Description"], typeof(string));
			}
			catch { }


			RestoreCustomObjectData(fields);			
			// Flags are cleared before EntityChanged is read back, because the reset would
			// otherwise discard the restored dirty state; GetObjectData always writes that entry.
			this.ResetChangeFlags();
			this.EntityChanged = (bool)Convert.ChangeType(fields["EntityChanged"], typeof(bool));
		}

        public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (this._CameraListID != 0)
				info.AddValue("CameraListID", this._CameraListID);
			if (this._Description != string.Empty)
				info.AddValue("Description", this._Description);
		
			
			info.AddValue("EntityChanged", EntityChanged);			

			GetCustomObjectData(info, context);
		}
		#endregion

		public override void LoadFromDataReader(IDataReader dr)
		{
			// A missing column or wrong type is swallowed and leaves the field unchanged; a NULL
			// description becomes string.Empty.
			try { this._CameraListID = (int) dr["CameraListID"]; } catch { }
			try { this._Description = dr["Description"] == DBNull.Value ? string.Empty : (string) dr["Description"]; } catch { }
						
			CustomLoadFromReader();
		}

        public override void ResetRelatedRefreshTimes()
        {
			ResetCustomRelatedRefreshTimes();
		}

        public override EntityType EntityType {
            get { return EntityType.CameraList; }
        }

    	public override int ID
    	{
    		get { return _CameraListID; }
    		set
    		{
    			// The key can be set only while it is 0 or negative, so 0 to 42 works and a later
    			// 43 throws; this path sets no change flag and raises no PropertyChanged.
    			if (_CameraListID <= 0)
    			{
    				_CameraListID = value;
    				OnIdChanged(value);    					
    			}
    			else throw new InvalidRequestException(SeverityLevel.Critical,
    									              LoggingLevel.Production,
    									              "CameraList",
                                                      "attempt to change ID value");
    		}
    	}        
    	
/// <summary>
/// Hides the base Clone only to return the concrete type.
/// </summary>
new 		public CameraList Clone()
		{
			return (CameraList)base.Clone();
		}
    	
    	public override void ResetChangeFlags()
        {
            this._ResetChangeFlags();
            
            ResetCustomChangeFlags();
        }

		private void _ResetChangeFlags()
        {
            EntityChanged = false;
			
			this._CameraListIDChanged = false;
			this._DescriptionChanged = false;
        }

		private int 		_CameraListID;

        private bool		_CameraListIDChanged;
		private string 		_Description = string.Empty;

        private bool		_DescriptionChanged;
		/// <summary>
		/// GetObjectData doesn't write it; after deserialization the initializer leaves an empty
		/// list until the getter reloads.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<CameraListItem> 		_CameraListItems = new SortedBindingList<CameraListItem>();

		private DateTime 	_CameraListItemsUpdatedTime = DateTime.MinValue;

	
		
        public CameraList() {
			CustomConstructor();
        }

		
		public CameraList(string __Description) {
			CustomConstructor();
						
			this._Description = __Description;
		}

		

		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity = true)]
		public int CameraListID
        {
            get {return this._CameraListID;}
            set
            {
				// Setters reject edits when IsEditable is false, ignore an equal value, record old
				// and new values when tracking, then mark EntityChanged and the field flag before
				// notifying.
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
                if (this._CameraListID != value)
				{	
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("CameraListID", this._CameraListID, value);
					this.EntityChanged = true;
                    this._CameraListID = value;
					
                    this._CameraListIDChanged = true;					                    
                    OnPropertyChanged("CameraListID");
				}
            }
        }

        public bool CameraListIDChanged()
        {
            return this._CameraListIDChanged;
        }
        
    

		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=100)]
		public string Description
        {
            get {return this._Description;}
            set
            {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
                if (this._Description != value)
				{	
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("Description", this._Description, value);
					this.EntityChanged = true;
                    this._Description = value;
					
                    this._DescriptionChanged = true;					                    
                    OnPropertyChanged("Description");
				}
            }
        }

        public bool DescriptionChanged()
        {
            return this._DescriptionChanged;
        }
        
    


		[ForeignKey("CameraListID", typeof(CameraListItem))]
		public SortedBindingList<CameraListItem> CameraListItems
		{
			get
			{
				// The timestamp goes through a local by ref and is stored only after a reload;
				// with no DataStore or an ID of 0 or less, the cached list is returned as is.
				DateTime _cameraListItemsUpdatedTime = this._CameraListItemsUpdatedTime;
				if (this.DataStore != null && this._CameraListID > 0 && this.CheckEntityChangedTime<global::Teldalia.Common.Entities.CameraListItem>(ref _cameraListItemsUpdatedTime))
				{
					this._CameraListItems = this.DataStore.GetEntityList<CameraListItem>().Filter(EntityField.CameraListItem_CameraListID, this._CameraListID);
					this._CameraListItemsUpdatedTime = _cameraListItemsUpdatedTime;
				}
				return this._CameraListItems;
			}
			set
			{
				// Replaces the cache without touching its timestamp, so a later get may overwrite
				// it.
				this._CameraListItems = value;
			}
		}
		
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			var item = obj as CameraList;
			if (item != null)
			{
			 	if (CameraListID == item.CameraListID &&
			Description == item.Description)
			 	{
			 		return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
			 	}					
				return false;
			}
			return false;
		}
	}
}
