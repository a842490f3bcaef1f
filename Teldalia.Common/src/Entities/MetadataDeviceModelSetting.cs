using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using Teldalia.Common;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Entities;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// represents metadata setting for DeviceModel
	/// </summary>

	[Serializable]
	[TableName("MetadataDeviceModelSettings")]
	public class MetadataDeviceModelSetting : TeldaliaBase, INotifyPropertyChanged, ISerializable, IRelatedSetting, ISetting
	{
		/// <summary>
		/// Entity type name for this setting; kept as a constant so callers need not hard-code the
		/// string.
		/// </summary>
		public  const string TypeName = "MetadataDeviceModelSetting";
		/// <summary>
		/// Length limits that match the FieldLength of the Attribute (varchar 100) and Value
		/// (nvarchar 255) columns. The setters do not enforce them, so callers must check before
		/// saving.
		/// </summary>
		public  const int     MaxLengthAttribute = 100;
		public  const int     MaxLengthValue = 255;

		/// <summary>
		/// Gets type of the entity
		/// </summary>
		public override EntityType EntityType { get { return EntityType.MetadataDeviceModelSetting; } }

		#region private data: change tracking and column values
		// private data
		private int _MetadataDeviceModelSettingID;
		private bool _MetadataDeviceModelSettingIDChanged;

		private int _MetadataDeviceModelID;
		private bool _MetadataDeviceModelIDChanged;

		[NonSerialized]
		private MetadataDeviceModel _MetadataDeviceModel;

		/// <summary>
		/// Time the cached MetadataDeviceModel was last loaded. MinValue means never loaded or
		/// invalidated, which makes the next getter call query the data store again.
		/// </summary>
		private DateTime _MetadataDeviceModelUpdatedTime = DateTime.MinValue;

		private string _Attribute = string.Empty;
		private bool _AttributeChanged;

		private string _Value = string.Empty;
		private bool _ValueChanged;
		#endregion

		#region constructors
		/// <summary>
		/// Constructor for objects that are created internally in TeldaliaDataStore
		/// </summary>
		public MetadataDeviceModelSetting() : base()
		{
			// The parameterless path runs only the custom hook. No field is set here, so the ID
			// stays 0 until the store assigns it through ID.
			this.CustomConstructor();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public MetadataDeviceModelSetting(Int32 __MetadataDeviceModelID, String __Attribute, String __Value)
		{
			// Fields are written directly and not through the setters, so a new instance starts
			// with no change flags or tracked field changes for these values.
			this.CustomConstructor();
			this._MetadataDeviceModelID = __MetadataDeviceModelID;
			this._Attribute = __Attribute;
			this._Value = __Value;			
		}
		
		/// <summary>
		/// Constructor is used for de-serialization
		/// </summary>
		public MetadataDeviceModelSetting(SerializationInfo info, StreamingContext context)
		{
			// Entries are copied into a dictionary first so each field can be looked up by name. A
			// missing entry means the value was its default when stored, because GetObjectData
			// skips zero and empty values.
			Dictionary<string, object> infoList = new Dictionary<string, object>();

			SerializationInfoEnumerator infoenum = info.GetEnumerator();
			while (infoenum.MoveNext())
			{
				SerializationEntry entry = infoenum.Current;
				infoList[entry.Name] = entry.Value;
			}
			
			// restoring data
			try { if (infoList.ContainsKey("MetadataDeviceModelSettingID")) this._MetadataDeviceModelSettingID = (Int32) Convert.ChangeType(infoList["MetadataDeviceModelSettingID"], typeof(Int32)); }
			catch {}
			// Each field is restored on its own and conversion failures are swallowed. A bad entry
			// leaves that field at its default and the rest still load.
			try { if (infoList.ContainsKey("MetadataDeviceModelID")) this._MetadataDeviceModelID = (Int32) Convert.ChangeType(infoList["MetadataDeviceModelID"], typeof(Int32)); }
			catch {}
			try { if (infoList.ContainsKey("Attribute")) this._Attribute = (String) Convert.ChangeType(infoList["Attribute"], typeof(String)); }
			catch {}
			try { if (infoList.ContainsKey("Value")) this._Value = (String) Convert.ChangeType(infoList["Value"], typeof(String)); }
			catch {}


			// Unlike the fields, EntityChanged is read without a guard. A stream without this
			// entry makes the indexer throw KeyNotFoundException and deserialization fails.
			this.EntityChanged = (bool) Convert.ChangeType(infoList["EntityChanged"], typeof(bool));
			this.RestoreCustomObjectData(infoList);
			// This runs last, after RestoreCustomObjectData, so restoring data does not leave
			// per-field change flags set. ResetChangeFlags also clears EntityChanged, so the stored
			// value is applied again afterwards.
			this.ResetChangeFlags();
			this.EntityChanged = (bool) Convert.ChangeType(infoList["EntityChanged"], typeof(bool));
		}

        /// <summary>
		/// This is used by the Serialization infrastructure. DO NOT USE IT directly in your code!
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// storing only fields that have non-default values
			if (this._MetadataDeviceModelSettingID != 0) info.AddValue("MetadataDeviceModelSettingID", this._MetadataDeviceModelSettingID);
			// Zero and empty values are left out to keep the stream small. The deserializing
			// constructor reads an absent key as the field default, so the round trip keeps the
			// values.
			if (this._MetadataDeviceModelID != 0) info.AddValue("MetadataDeviceModelID", this._MetadataDeviceModelID);
			if (this._Attribute != String.Empty) info.AddValue("Attribute", this._Attribute);
			if (this._Value != String.Empty) info.AddValue("Value", this._Value);


			// adding modification flag
			info.AddValue("EntityChanged", this.EntityChanged);
			// Custom data is written after the base fields and the EntityChanged flag, in the same
			// SerializationInfo, and is read back from the same name dictionary.
			this.GetCustomObjectData(info, context);
		}

		/// <summary>
		/// Loads MetadataDeviceModelSetting from data reader
		/// </summary>
		/// <param name="dr">data reader</param>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// Restoring persistent data
			try { this._MetadataDeviceModelSettingID = (Int32) dr["MetadataDeviceModelSettingID"]; }
			catch {}
			try { this._MetadataDeviceModelID = (Int32) dr["MetadataDeviceModelID"]; }
			catch {}
			try { this._Attribute = (String) dr["Attribute"]; }
			catch {}
			// Value is the only nullable column (AllowNull=true), so DBNull maps to an empty
			// string. Other columns rely on the catch and keep their previous value if the cast
			// fails.
			try { this._Value = (dr["Value"] == System.DBNull.Value)? String.Empty: (String) dr["Value"]; }
			catch {}

			// turning any tracking facility on
			this.CustomLoadFromReader();
		}
        
		/// <summary>
		/// Forces related objects to reload on next access. Only the model timestamp is reset here;
		/// the cached object stays until the getter replaces it.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			this._MetadataDeviceModelUpdatedTime = DateTime.MinValue;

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
			get { return this._MetadataDeviceModelSettingID; }
			set
			{
				// The ID can be assigned only while it is still 0 or negative, for example once
				// the store has generated the identity value. Changing an ID already set to 5
				// throws.
				if (this._MetadataDeviceModelSettingID <= 0)
				{
					this._MetadataDeviceModelSettingID = value;
					this.OnIdChanged(value);
					return;
				}

				throw new InvalidRequestException(
					SeverityLevel.Critical,
					LoggingLevel.Production,
					"MetadataDeviceModelSetting",
					"attempt to change ID value");
			}
		}

		/// <summary>
		/// Clones value object
		/// </summary>
		public new MetadataDeviceModelSetting Clone()
		{
			return (MetadataDeviceModelSetting) base.Clone();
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
			// Clears every per-field flag and the entity-level flag together, so the *Changed()
			// methods all return false afterwards.
			this.EntityChanged = false;
			this._MetadataDeviceModelSettingIDChanged = false;
			this._MetadataDeviceModelIDChanged = false;
			this._AttributeChanged = false;
			this._ValueChanged = false;
		}
		#endregion

		#region properties

		/// <summary>
		/// Gets or sets MetadataDeviceModelSettingID column value.
		/// </summary>
		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
		public int MetadataDeviceModelSettingID	
		{
			set
			{
				// Every column setter checks IsEditable first, so a read-only entity throws before
				// any state or notification changes.
				if (this.IsEditable == false)
					throw new InvalidOperationException("Can't edit item.");				
				// Assigning the same value does nothing: no tracking, no EntityChanged and no
				// PropertyChanged event.
				if (this._MetadataDeviceModelSettingID != value)
				{
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("MetadataDeviceModelSettingID", this._MetadataDeviceModelSettingID, value);
					this.EntityChanged = true;
					this._MetadataDeviceModelSettingID = value;
					this._MetadataDeviceModelSettingIDChanged = true;
					// Notify property listeners that this property has been changed
					this.OnPropertyChanged("MetadataDeviceModelSettingID");
				}
			}
			get { return this._MetadataDeviceModelSettingID; }
		}
		/// <summary>
		/// Returns true if MetadataDeviceModelSettingID has been changed
		/// </summary>
		public bool MetadataDeviceModelSettingIDChanged()
		{
			return this._MetadataDeviceModelSettingIDChanged;
		}


		/// <summary>
		/// Gets or sets MetadataDeviceModelID column value.
		/// </summary>
		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=false, ForeignType=typeof(MetadataDeviceModel), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int MetadataDeviceModelID	
		{
			set
			{
				if (this.IsEditable == false)
					throw new InvalidOperationException("Can't edit item.");				
				if (this._MetadataDeviceModelID != value)
				{
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("MetadataDeviceModelID", this._MetadataDeviceModelID, value);
					this.EntityChanged = true;
					this._MetadataDeviceModelID = value;
					this._MetadataDeviceModelIDChanged = true;
					// A new foreign key invalidates the cached model, so the next
					// MetadataDeviceModel read loads the matching record. Only 0 also drops the
					// cached reference, because 0 never triggers a load.
					this._MetadataDeviceModelUpdatedTime = DateTime.MinValue;  // object should be re-loaded
					if (value == 0)
						this._MetadataDeviceModel = null;
					// Notify property listeners that this property has been changed
					this.OnPropertyChanged("MetadataDeviceModelID");
				}
			}
			get { return this._MetadataDeviceModelID; }
		}
		/// <summary>
		/// Returns true if MetadataDeviceModelID has been changed
		/// </summary>
		public bool MetadataDeviceModelIDChanged()
		{
			return this._MetadataDeviceModelIDChanged;
		}


		/// <summary>
		/// Gets or sets MetadataDeviceModel object 
		/// </summary>
		[ForeignKey("MetadataDeviceModelID", typeof(MetadataDeviceModel))]
		public MetadataDeviceModel MetadataDeviceModel
		{
			get
			{
				// implementing load on demand
				DateTime t = this._MetadataDeviceModelUpdatedTime;
				// Loads only when attached to a store with a positive key, and only when
				// CheckEntityChangedTime reports newer model data than t. It updates t, which is
				// then stored as the new load time.
				if (this.DataStore != null && this._MetadataDeviceModelID > 0 && 
					this.CheckEntityChangedTime<MetadataDeviceModel>(ref t))
				{
					this._MetadataDeviceModel = this.DataStore
						.FindEntityByID<MetadataDeviceModel>(this._MetadataDeviceModelID);
					this._MetadataDeviceModelUpdatedTime = t;
				}

				return this._MetadataDeviceModel;
			}
			set
			{
				// The object is cached before the ID is set. A different ID resets the load time,
				// so the next get reloads from the store when one is attached. Setting null stores
				// key 0.
				this._MetadataDeviceModel = value;
				this.MetadataDeviceModelID = (value == null)? 0: value.ID;
			}
		}


		/// <summary>
		/// Gets or sets Attribute column value.
		/// </summary>
		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.VarChar, AllowNull=false, FieldLength=100)]
		public string Attribute	
		{
			set
			{
				if (this.IsEditable == false)
					throw new InvalidOperationException("Can't edit item.");				
				if (this._Attribute != value)
				{
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("Attribute", this._Attribute, value);
					this.EntityChanged = true;
					this._Attribute = value;
					this._AttributeChanged = true;
					// Notify property listeners that this property has been changed
					this.OnPropertyChanged("Attribute");
				}
			}
			get { return this._Attribute; }
		}
		/// <summary>
		/// Returns true if Attribute has been changed
		/// </summary>
		public bool AttributeChanged()
		{
			return this._AttributeChanged;
		}


		/// <summary>
		/// Gets or sets Value column value.
		/// </summary>
		[DataColumn(ColIndex=3, SqlDataType=SqlDbType.NVarChar, AllowNull=true, FieldLength=255)]
		public string Value	
		{
			set
			{
				if (this.IsEditable == false)
					throw new InvalidOperationException("Can't edit item.");				
				if (this._Value != value)
				{
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("Value", this._Value, value);
					this.EntityChanged = true;
					this._Value = value;
					this._ValueChanged = true;
					// Notify property listeners that this property has been changed
					this.OnPropertyChanged("Value");
				}
			}
			get { return this._Value; }
		}
		/// <summary>
		/// Returns true if Value has been changed
		/// </summary>
		public bool ValueChanged()
		{
			return this._ValueChanged;
		}
		#endregion

		/// <summary>
		/// Tests if two object have equal fields values
		/// </summary>
		/// <param name="obj">another object</param>
		/// <returns>true if fields are equal</returns>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			MetadataDeviceModelSetting instance = (obj as MetadataDeviceModelSetting);
			if (instance != null)
			{
					// Compares the column values only. Related objects and load times are not part
					// of equality.
					if (this.MetadataDeviceModelSettingID == instance.MetadataDeviceModelSettingID &&
					this.MetadataDeviceModelID == instance.MetadataDeviceModelID &&
					this.Attribute == instance.Attribute &&
					this.Value == instance.Value)
				{
					if (includeCustomFields == false)
						return true;				

					return this.AreCustomFieldsEqual(obj);
				}
				return false;
			}
			return false;
		}


		#region IRelatedSetting members

		/// <summary>
		/// Maps the generic related-entity key of IRelatedSetting to the owning model ID. Writes go
		/// through the MetadataDeviceModelID setter, with its edit check and cache reset.
		/// </summary>
		public int RelatedEntityID
		{
			get { return this.MetadataDeviceModelID; }
			set { this.MetadataDeviceModelID = value;}
		}

		#endregion

	}
}
