using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using Teldalia.Common;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;
using Teldalia.Common.Metadata;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// represents Group setting
	/// </summary>

	[Serializable]
	[TableName("MetadataGroupMembers")]
	public class MetadataGroupMember : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public  const string TypeName = "MetadataGroupMember";

		/// <summary>
		/// Gets type of the entity
		/// </summary>
		public override EntityType EntityType { get { return EntityType.MetadataGroupMember; } }

		#region private data: change tracking and column values
		// private data
		private int _MetadataGroupMemberID;
		private bool _MetadataGroupMemberIDChanged;

		private int _DeviceID;
		private bool _DeviceIDChanged;

		[NonSerialized]
		private Device _Device;

		private DateTime _DeviceUpdatedTime = DateTime.MinValue;

		private int _CameraID;
		private bool _CameraIDChanged;

		[NonSerialized]
		private Camera _Camera;

		private DateTime _CameraUpdatedTime = DateTime.MinValue;

		private int _TerminalID;
		private bool _TerminalIDChanged;

		/// <summary>
		/// The settings list is not serialized. After deserialization it is null until the getter
		/// reloads it from a store or the setter assigns a list.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<MetadataSetting> _MetadataSettings = new SortedBindingList<MetadataSetting>();

		/// <summary>
		/// Load time of MetadataSettings. ResetRelatedRefreshTimes does not clear it, so only the
		/// store change check drives a reload of this list.
		/// </summary>
		private DateTime _MetadataSettingsUpdatedTime = DateTime.MinValue;
		#endregion

		#region constructors
		/// <summary>
		/// Constructor for objects that are created internally in TeldaliaDataStore
		/// </summary>
		public MetadataGroupMember() : base()
		{
			this.CustomConstructor();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MetadataGroupMember(Int32 __DeviceID, Int32 __CameraID, Nullable<Int32> __TerminalID)
		{
			this.CustomConstructor();
			this._DeviceID = __DeviceID;
			this._CameraID = __CameraID;
			// A null terminal is stored as 0, which is also how a DBNull TerminalID is read and
			// how 0 is left out when serializing. A null terminal and terminal 0 cannot be told
			// apart.
			if (__TerminalID != null)
				this._TerminalID = __TerminalID.Value;
		}
		/// <summary>
		/// Constructor is used for de-serialization
		/// </summary>
		public MetadataGroupMember(SerializationInfo info, StreamingContext context)
		{
			Dictionary<string, object> infoList = new Dictionary<string, object>();

			SerializationInfoEnumerator infoenum = info.GetEnumerator();
			while (infoenum.MoveNext())
			{
				SerializationEntry entry = infoenum.Current;
				infoList[entry.Name] = entry.Value;
			}
			
			// restoring data
			try { if (infoList.ContainsKey("MetadataGroupMemberID")) this._MetadataGroupMemberID = (Int32) Convert.ChangeType(infoList["MetadataGroupMemberID"], typeof(Int32)); }
			catch {}
			try { if (infoList.ContainsKey("DeviceID")) this._DeviceID = (Int32) Convert.ChangeType(infoList["DeviceID"], typeof(Int32)); }
			catch {}
			try { if (infoList.ContainsKey("CameraID")) this._CameraID = (Int32) Convert.ChangeType(infoList["CameraID"], typeof(Int32)); }
			catch {}
			// Each key is optional, because GetObjectData writes only non-zero IDs. A missing key
			// leaves that ID at 0.
			try { if (infoList.ContainsKey("TerminalID")) this._TerminalID = (Int32) Convert.ChangeType(infoList["TerminalID"], typeof(Int32)); }
			catch {}
			

			this.RestoreCustomObjectData(infoList);
			this.ResetChangeFlags();
			// EntityChanged must be present in the stream, otherwise the lookup throws.
			// It is read after ResetChangeFlags, which would set it back to false.
			this.EntityChanged = (bool) Convert.ChangeType(infoList["EntityChanged"], typeof(bool));
		}
        /// <summary>
		/// This is used by the Serialization infrastructure. DO NOT USE IT directly in your code!
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// storing only fields that have non-default values
			if (this._MetadataGroupMemberID != 0) info.AddValue("MetadataGroupMemberID", this._MetadataGroupMemberID);
			if (this._DeviceID != 0) info.AddValue("DeviceID", this._DeviceID);
			if (this._CameraID != 0) info.AddValue("CameraID", this._CameraID);
			// TerminalID 0 means no terminal, so it is left out just like the other zero keys.
			if (this._TerminalID != 0) info.AddValue("TerminalID", this._TerminalID);

			// adding modification flag
			info.AddValue("EntityChanged", this.EntityChanged);
			this.GetCustomObjectData(info, context);
		}

		/// <summary>
		/// Loads MetadataGroupMember from data reader
		/// </summary>
		/// <param name="dr">data reader</param>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// Restoring persistent data
			try { this._MetadataGroupMemberID = (Int32) dr["MetadataGroupMemberID"]; }
			catch {}
			try { this._DeviceID = (Int32) dr["DeviceID"]; }
			catch {}
			try { this._CameraID = (Int32) dr["CameraID"]; }
			catch {}
			// TerminalID is the nullable column, so DBNull maps to 0, the same value used for no
			// terminal.
			try { this._TerminalID = (dr["TerminalID"] == System.DBNull.Value)? 0: (Int32) dr["TerminalID"]; }
			catch {}

			// turning any tracking facility on
			this.CustomLoadFromReader();
		}
        
		public override void ResetRelatedRefreshTimes()
		{
			this._DeviceUpdatedTime = DateTime.MinValue;
			// Only the Device and Camera load times are reset. The MetadataSettings list keeps its
			// timestamp.
			this._CameraUpdatedTime = DateTime.MinValue;

			this.ResetCustomRelatedRefreshTimes();
		}

		/// <summary>
		/// This is a primary key. 
		/// It's setter checks that value has not been set before. 
		/// This prevents client code from attempt to overide it.
		/// Attempt to do this
		/// cause InvalidRequestException to be thrown
		/// </summary>
		public override int ID	
		{
			get { return this._MetadataGroupMemberID; }
			set
			{
				// The identity can be set once, while it is still 0 or negative. Any later
				// assignment throws InvalidRequestException.
				if (this._MetadataGroupMemberID <= 0)
				{
					this._MetadataGroupMemberID = value;
					this.OnIdChanged(value);
					return;
				}

				throw new InvalidRequestException(
					SeverityLevel.Critical,
					LoggingLevel.Production,
					"MetadataGroupMember",
					"attempt to change ID value");
			}
		}

		/// <summary>
		/// Clones value object
		/// </summary>
		public new MetadataGroupMember Clone()
		{
			return (MetadataGroupMember) base.Clone();
		}
				
		/// <summary>
		/// Resets change flag of all fields in a class (recursively)
		/// </summary> 
		public override void ResetChangeFlags()
		{
			this._ResetChangeFlags();
			this.ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			this.EntityChanged = false;
			this._MetadataGroupMemberIDChanged = false;
			this._DeviceIDChanged = false;
			this._CameraIDChanged = false;
			this._TerminalIDChanged = false;
		}
		#endregion

		#region properties

		/// <summary>
		/// Gets or sets MetadataGroupMemberID column value.
		/// </summary>
		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
		public int MetadataGroupMemberID	
		{
			set
			{
				if (this.IsEditable == false)
					throw new InvalidOperationException("Can't edit item.");				
				if (this._MetadataGroupMemberID != value)
				{
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("MetadataGroupMemberID", this._MetadataGroupMemberID, value);
					this.EntityChanged = true;
					this._MetadataGroupMemberID = value;
					this._MetadataGroupMemberIDChanged = true;
					// Notify property listeners that this property has been changed
					this.OnPropertyChanged("MetadataGroupMemberID");
				}
			}
			get { return this._MetadataGroupMemberID; }
		}
		/// <summary>
		/// Returns true if MetadataGroupMemberID has been changed
		/// </summary>
		public bool MetadataGroupMemberIDChanged()
		{
			return this._MetadataGroupMemberIDChanged;
		}


		/// <summary>
		/// Gets or sets DeviceID column value.
		/// </summary>
		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=false, ForeignType=typeof(Device), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int DeviceID	
		{
			set
			{
				if (this.IsEditable == false)
					throw new InvalidOperationException("Can't edit item.");				
				if (this._DeviceID != value)
				{
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("DeviceID", this._DeviceID, value);
					this.EntityChanged = true;
					this._DeviceID = value;
					this._DeviceIDChanged = true;
					// A changed device key forces a reload on the next Device read. Only 0 clears
					// the cached Device, because the getter never loads for a key of 0.
					this._DeviceUpdatedTime = DateTime.MinValue;  // object should be re-loaded
					if (value == 0)
						this._Device = null;
					// Notify property listeners that this property has been changed
					this.OnPropertyChanged("DeviceID");
				}
			}
			get { return this._DeviceID; }
		}
		/// <summary>
		/// Returns true if DeviceID has been changed
		/// </summary>
		public bool DeviceIDChanged()
		{
			return this._DeviceIDChanged;
		}


		/// <summary>
		/// Gets or sets Device object 
		/// </summary>
		[ForeignKey("DeviceID", typeof(Device))]
		public Device Device
		{
			get
			{
				// implementing load on demand
				DateTime t = this._DeviceUpdatedTime;
				// Requires a store and a positive DeviceID. The store call replaces the cache only
				// when CheckEntityChangedTime reports changes newer than the last load.
				if (this.DataStore != null && this._DeviceID > 0 && 
					this.CheckEntityChangedTime<Device>(ref t))
				{
					this._Device = this.DataStore
						.FindEntityByID<Device>(this._DeviceID);
					this._DeviceUpdatedTime = t;
				}

				return this._Device;
			}
			set
			{
				this._Device = value;
				this.DeviceID = (value == null)? 0: value.ID;
			}
		}


		/// <summary>
		/// Gets or sets CameraID column value.
		/// </summary>
		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int, AllowNull=false, ForeignType=typeof(Camera), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int CameraID	
		{
			set
			{
				if (this.IsEditable == false)
					throw new InvalidOperationException("Can't edit item.");				
				if (this._CameraID != value)
				{
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("CameraID", this._CameraID, value);
					this.EntityChanged = true;
					this._CameraID = value;
					this._CameraIDChanged = true;
					// Same invalidation as DeviceID: the next Camera read reloads, and a key of 0
					// clears the cached Camera.
					this._CameraUpdatedTime = DateTime.MinValue;  // object should be re-loaded
					if (value == 0)
						this._Camera = null;
					// Notify property listeners that this property has been changed
					this.OnPropertyChanged("CameraID");
				}
			}
			get { return this._CameraID; }
		}
		/// <summary>
		/// Returns true if CameraID has been changed
		/// </summary>
		public bool CameraIDChanged()
		{
			return this._CameraIDChanged;
		}


		/// <summary>
		/// Gets or sets Camera object 
		/// </summary>
		[ForeignKey("CameraID", typeof(Camera))]
		public Camera Camera
		{
			get
			{
				// implementing load on demand
				DateTime t = this._CameraUpdatedTime;
				if (this.DataStore != null && this._CameraID > 0 && 
					this.CheckEntityChangedTime<Camera>(ref t))
				{
					this._Camera = this.DataStore
						.FindEntityByID<Camera>(this._CameraID);
					this._CameraUpdatedTime = t;
				}

				return this._Camera;
			}
			set
			{
				this._Camera = value;
				this.CameraID = (value == null)? 0: value.ID;
			}
		}


		/// <summary>
		/// Gets or sets TerminalID column value.
		/// </summary>
		[DataColumn(ColIndex=3, SqlDataType=SqlDbType.Int, AllowNull=true)]
		public int TerminalID	
		{
			set
			{
				if (this.IsEditable == false)
					throw new InvalidOperationException("Can't edit item.");				
				// TerminalID has no related object cache, so a change only updates flags and
				// notifies listeners.
				if (this._TerminalID != value)
				{
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("TerminalID", this._TerminalID, value);
					this.EntityChanged = true;
					this._TerminalID = value;
					this._TerminalIDChanged = true;
					// Notify property listeners that this property has been changed
					this.OnPropertyChanged("TerminalID");
				}
			}
			get { return this._TerminalID; }
		}
		/// <summary>
		/// Returns true if TerminalID has been changed
		/// </summary>
		public bool TerminalIDChanged()
		{
			return this._TerminalIDChanged;
		}


		/// <summary>
		/// Gets or sets list of MetadataSetting
		/// </summary>
		[ForeignKey("MetadataGroupMemberID", typeof(MetadataSetting))]
		public SortedBindingList<MetadataSetting> MetadataSettings
		{
			get
			{
				// implementing load on demand
				DateTime t = this._MetadataSettingsUpdatedTime;
				// Until the entity has a positive ID from the store, the getter returns the
				// current list without filtering, which is empty for new instances.
				if (this.DataStore != null && this._MetadataGroupMemberID > 0 && 
					this.CheckEntityChangedTime<MetadataSetting>(ref t))
				{
					// Rebuilds the list from all MetadataSetting entities in the store, filtered
					// by this member's ID. Items added to the old list by the caller are replaced.
					this._MetadataSettings = this.DataStore
						.GetEntityList<MetadataSetting>()
						.Filter(EntityField.MetadataSetting_MetadataGroupMemberID, this._MetadataGroupMemberID);
					this._MetadataSettingsUpdatedTime = t;
				}

				return this._MetadataSettings;
			}
			set
			{
				// The setter assigns the list without any tracking or notification, and a later
				// get may replace it if store data changed.
				this._MetadataSettings = value;
			}
		}
		#endregion

		/// <summary>
		/// Tests if two object have equal fields values
		/// </summary>
		/// <param name="obj">another object</param>
		/// <returns>true if fields are equal</returns>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			MetadataGroupMember instance = (obj as MetadataGroupMember);
			if (instance != null)
			{
					if (this.MetadataGroupMemberID == instance.MetadataGroupMemberID &&
					this.DeviceID == instance.DeviceID &&
					this.CameraID == instance.CameraID &&
					this.TerminalID == instance.TerminalID)
				{
					if (includeCustomFields == false)
						return true;				

					return this.AreCustomFieldsEqual(obj);
				}
				return false;
			}
			return false;
		}

		protected override void AfterDataStoreChanged()
		{
		}

		// helper property to improve code readability. It returns setting of the parent
		public TrackingGroupSetting TrackingGroupSetting 
		{ 
			get 
			{ 
				// Goes through the Device getter, so reading this property may load the device
				// from the store. It is null when no device is set or found.
				if (this.Device == null)
					return null;
	
				return this.Device.TrackingGroupSetting;
			} 
		}	
		
		// helper property to improve code readability. It returns setting of the member
		public TrackingMemberSetting TrackingMemberSetting
		{
			get
			{
				// Without a store no manager can be built, so the property returns null.
				if (this.DataStore == null)
					return null;
				
				// looking for the values
				TrackingMemberSetting setting = null;
				// A new manager is built on every read and disposed right away. Only the setting
				// it returns outlives the using block, so cache the result when reading it
				// repeatedly.
				using(MetadataSettingsManager manager = 
						   new MetadataSettingsManager(this.DataStore as TeldaliaDataStore, this))
				{
					setting = manager.TrackingMemberSetting;
				}
				return setting;
			}
		}			
	}
}
