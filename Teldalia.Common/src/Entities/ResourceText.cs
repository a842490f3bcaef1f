/*
 * Represents one row of the ResourceTexts table: a text linked to a resource and a language, keyed
 * by its own integer ID. Values arrive through the constructors, a data reader or the
 * serialization constructor, all of which write the backing fields directly. Edits made through
 * the public properties check IsEditable, record the change and raise PropertyChanged. The
 * Resource and Language lookups fetch their objects from the DataStore by ID and cache them with a
 * timestamp, which is cleared whenever the matching ID changes.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Security;
using Teldalia.Common;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities {
	/// <summary>
	/// Strongly-typed class to encapsulate all the required attributes to store a resource text
	/// </summary>
	[Serializable, TableName("ResourceTexts")]
	public class ResourceText : TeldaliaBase, INotifyPropertyChanged, ISerializable {
		public new const string TypeName = "ResourceText";
		public const EntityField ResourceTextIDField = EntityField.ResourceText_ResourceTextID;
		public override EntityType EntityType {
			get {
				return EntityType.ResourceText;
			}
		}
		// Public Constructors
		#region Constructors
		
		/// <summary>
		/// Construct an entity object with default values
		/// </summary>
		public ResourceText () {
			CustomConstructor();
		}
		
		/// <summary>
		/// Construct an entity object with specified values
		/// </summary>
		public ResourceText (int __ResourceTextID, int __ResourceID, int __LanguageID, string __Text ) {
			CustomConstructor();
			this._ResourceTextID = __ResourceTextID;
			this._ResourceID = __ResourceID;
			this._LanguageID = __LanguageID;
			this._Text = __Text;
		}
		#endregion // Constructors
		#region Serialization
		/// <summary>
		/// Copies every serialized entry into a dictionary first, because GetObjectData leaves out
		/// zero IDs and empty text, so any key may be absent. Each field is converted on its own,
		/// and a failed conversion is ignored. For example, a missing LanguageID leaves the field
		/// at 0, and a missing Text leaves the field initializer's empty string.
		/// </summary>
		public ResourceText(SerializationInfo info, StreamingContext context) {
			var values = new Dictionary<String, object>();
			foreach(var value in info) {
				values[value.Name] = value.Value;
			}
			try {
				if(values.ContainsKey("ResourceTextID")) this._ResourceTextID = (int)Convert.ChangeType(values["ResourceTextID"],typeof(int));
			}
			catch {}
			try {
				if(values.ContainsKey("ResourceID")) this._ResourceID = (int)Convert.ChangeType(values["ResourceID"],typeof(int));
			}
			catch {}
			try {
				if(values.ContainsKey("LanguageID")) this._LanguageID = (int)Convert.ChangeType(values["LanguageID"],typeof(int));
			}
			catch {}
			try {
				if(values.ContainsKey("Text")) this._Text = (string)Convert.ChangeType(values["Text"],typeof(string));
			}
			catch {}
			RestoreCustomObjectData(values);
			// ResetChangeFlags sets EntityChanged to false, so the saved EntityChanged value has
			// to be restored after it and not before.
			ResetChangeFlags();
			// GetObjectData always writes this key, so it is read without a ContainsKey check.
			EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"],typeof(bool));
		}
		/// <summary>
		/// Skips default values to keep the payload small. The deserialization constructor then
		/// falls back to the same defaults.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			if(_ResourceTextID != 0) info.AddValue("ResourceTextID",_ResourceTextID);
			if(_ResourceID != 0) info.AddValue("ResourceID",_ResourceID);
			if(_LanguageID != 0) info.AddValue("LanguageID",_LanguageID);
			if(_Text != String.Empty) info.AddValue("Text",_Text);
			info.AddValue("EntityChanged",EntityChanged);
			GetCustomObjectData(info, context);
		}
		#endregion // Serialization
		#region Data Encapsulation
		/// <summary>
		/// Assigns the backing fields directly, so loading passes no IsEditable check, sets no
		/// change flags and raises no notifications. A missing column or a failed cast leaves the
		/// previous value in place. A DBNull Text becomes an empty string, never null.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr) {
			try { _ResourceTextID = (int)dr["ResourceTextID"]; } catch {}
			try { _ResourceID = (int)dr["ResourceID"]; } catch {}
			try { _LanguageID = (int)dr["LanguageID"]; } catch {}
			try { _Text = (dr["Text"] == DBNull.Value ? String.Empty : (string)dr["Text"]); } catch {}
			CustomLoadFromReader();
		}
		/// <summary>
		/// Puts both lookup timestamps back to their initial value, the same state the ID setters
		/// leave behind. The next Resource or Language read then passes MinValue to
		/// CheckEntityChangedTime.
		/// </summary>
		public override void ResetRelatedRefreshTimes() {
			_ResourceUpdatedTime = DateTime.MinValue;
			_LanguageUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}
		public override int ID {
			get {
				return _ResourceTextID;
			}
			set {
				// The ID can be set only while it is zero or negative. For example, 0 to 57
				// succeeds, but a later 57 to 58 throws. Unlike the ResourceTextID setter, this
				// path skips IsEditable and the change flags and calls OnIdChanged.
				if(_ResourceTextID > 0) throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "ResourceText", "attempt to change ID value");
				else {
					_ResourceTextID = value;
					OnIdChanged(value);
				}
			}
		}
		public ResourceText Clone() {
			// Narrows the base class clone to this type.
			return (ResourceText)base.Clone();
		}	
		#endregion // Data Encapsulation
		#region Changed Fields
		public override void ResetChangeFlags() {
			// Clears the generated flags first, then lets the custom part reset its own.
			this._ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		private void _ResetChangeFlags() {
			EntityChanged = false;
			_ResourceTextIDChanged = false;
			_ResourceIDChanged = false;
			_LanguageIDChanged = false;
			_TextChanged = false;
		}
		#endregion // Changed Fields
		#region Entity Fields

		
		#region ResourceTextID Field
		private int _ResourceTextID;
		private bool _ResourceTextIDChanged;
		/// <summary>
		/// <para>Entity identity (Primary Key) </para>
		/// </summary>
		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true)]
		[SoftwareIdentity(100000)]
		public int ResourceTextID {
			get {
				return _ResourceTextID;
			}
			set {
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				// Assigning the current value is a no-op, so it neither marks the entity changed
				// nor raises PropertyChanged.
				if (_ResourceTextID != value) {
					// Records the old and new values before the field is overwritten.
					if (IsTrackingFieldChanges) TrackFieldValueChange("ResourceTextID", _ResourceTextID, value);
					EntityChanged = true; _ResourceTextID = value; _ResourceTextIDChanged = true;
					OnPropertyChanged("ResourceTextID");
				}
			}
		}
		public bool ResourceTextIDChanged() {
			return _ResourceTextIDChanged;
		}
		#endregion // ResourceTextIDField
		#region ResourceID Field
		[NonSerialized]
		private Resource _Resource;
		private DateTime _ResourceUpdatedTime = DateTime.MinValue;
		private int _ResourceID;
		private bool _ResourceIDChanged;
		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=false,ForeignType=typeof(Resource), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int ResourceID {
			get {
				return _ResourceID;
			}
			set {
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_ResourceID != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("ResourceID", _ResourceID, value);
					// Clears the timestamp so the Resource getter reconsiders a fetch for the new
					// ID. An ID of 0 also drops the cached object, because the getter never
					// fetches when the ID is 0 and would otherwise keep returning the stale one.
					EntityChanged = true; _ResourceID = value; _ResourceIDChanged = true;_ResourceUpdatedTime = DateTime.MinValue;if(value == 0) _Resource = null;
					OnPropertyChanged("ResourceID");
				}
			}
		}
		public bool ResourceIDChanged() {
			return _ResourceIDChanged;
		}
		#endregion // ResourceIDField
		#region LanguageID Field
		[NonSerialized]
		private Language _Language;
		private DateTime _LanguageUpdatedTime = DateTime.MinValue;
		private int _LanguageID;
		private bool _LanguageIDChanged;
		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int, AllowNull=false,ForeignType=typeof(Language), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int LanguageID {
			get {
				return _LanguageID;
			}
			set {
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_LanguageID != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("LanguageID", _LanguageID, value);
					// Same rule as ResourceID: a new ID clears the Language timestamp, and 0 drops
					// the cached Language.
					EntityChanged = true; _LanguageID = value; _LanguageIDChanged = true;_LanguageUpdatedTime = DateTime.MinValue;if(value == 0) _Language = null;
					OnPropertyChanged("LanguageID");
				}
			}
		}
		public bool LanguageIDChanged() {
			return _LanguageIDChanged;
		}
		#endregion // LanguageIDField
		#region Text Field
		private string _Text = string.Empty;
		private bool _TextChanged;
		[DataColumn(ColIndex=3, SqlDataType=SqlDbType.NVarChar, AllowNull=true)]
		public string Text {
			get {
				return _Text;
			}
			set {
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				// String equality here is by value, so null and empty text count as different and
				// switching between them marks a change.
				if (_Text != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("Text", _Text, value);
					EntityChanged = true; _Text = value; _TextChanged = true;
					OnPropertyChanged("Text");
				}
			}
		}
		public bool TextChanged() {
			return _TextChanged;
		}
		#endregion // TextField
		#region ResourceID Lookup
		/// <summary>
		/// Find lookup object
		/// </summary>
		[ForeignKey("ResourceID", typeof(Resource))]
		public Resource Resource {
			get {
				var updatedTime = _ResourceUpdatedTime;
				// Fetches only when a DataStore is attached, the ID is positive, and
				// CheckEntityChangedTime reports that a fetch is due. That call may advance
				// updatedTime through the ref parameter, and the new time is stored only after the
				// fetch.
				if (base.DataStore != null && _ResourceID>0 && this.CheckEntityChangedTime<Resource>(ref updatedTime)) {
					_Resource = base.DataStore.FindEntityByID<Resource>(_ResourceID);
					_ResourceUpdatedTime = updatedTime;
				}
				return _Resource;
			}
			set {
				_Resource = value;
				// Routes through the ResourceID setter so the change is tracked and notified. A
				// null object maps to ID 0, which also clears the cache.
				this.ResourceID = value == null ? 0 : value.ID;
			}
		}
		#endregion // ResourceID Lookup
		#region LanguageID Lookup
		/// <summary>
		/// Find lookup object
		/// </summary>
		[ForeignKey("LanguageID", typeof(Language))]
		public Language Language {
			get {
				var updatedTime = _LanguageUpdatedTime;
				if (base.DataStore != null && _LanguageID>0 && this.CheckEntityChangedTime<Language>(ref updatedTime)) {
					_Language = base.DataStore.FindEntityByID<Language>(_LanguageID);
					_LanguageUpdatedTime = updatedTime;
				}
				return _Language;
			}
			set {
				_Language = value;
				// Same as Resource: null becomes LanguageID 0, and otherwise the object's ID is
				// copied.
				this.LanguageID = value == null ? 0 : value.ID;
			}
		}
		#endregion // LanguageID Lookup
		#endregion // Entity Fields
		#region Entity Equality
		/// <summary>
		/// Compares the four mapped columns. Custom fields are compared only when
		/// includeCustomFields is true. A null or non-ResourceText argument returns false.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields) {
			ResourceText other = obj as ResourceText;
			if (other != null) {
				if(this.ResourceTextID == other.ResourceTextID
				    && this.ResourceID == other.ResourceID
				    && this.LanguageID == other.LanguageID
				    && this.Text == other.Text
				) {
					if (!includeCustomFields)
						return true;
					else
						return this.AreCustomFieldsEqual(obj);
				}
			}
			return false;
		}
		#endregion // Entity Equality
	}
}
