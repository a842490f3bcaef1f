/*
 * Maps one row of the AlarmOrgGroups table to an entity holding a primary key and three foreign
 * keys to AlarmCategory, SharedFile and CustomGroup. Field values come in through
 * LoadFromDataReader, the serialization constructor or the key constructor. The public key setters
 * check IsEditable, record a per-field changed flag, set EntityChanged and raise a property change
 * notice. Each related entity is fetched from DataStore only when its key is positive and
 * CheckEntityChangedTime accepts that entity's cached refresh time. Changing a key resets that
 * refresh time to DateTime.MinValue. Custom hooks run after each generated step and can extend it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
namespace Teldalia.Common.Entities {
	[Serializable]
	[TableName("AlarmOrgGroups")]
	public class AlarmOrgGroup : TeldaliaBase, INotifyPropertyChanged, ISerializable {
		public const string TypeName = "AlarmOrgGroup";
		public override EntityType EntityType { get { return EntityType.AlarmOrgGroup; } }

		// loads from SerializationInfo
		public AlarmOrgGroup(SerializationInfo info, StreamingContext context) {
			// Copying every entry into a dictionary lets each name be tested with ContainsKey,
			// because SerializationInfo lookups throw on a name that is absent.
			var entries = new Dictionary<string, object>();
			SerializationEntry e;
			SerializationInfoEnumerator i = info.GetEnumerator();
			while (i.MoveNext()) {
				e = i.Current;
				entries[e.Name] = e.Value; }
			// Each key is read in its own try block, so a missing or unconvertible entry leaves
			// that field at 0 and the remaining fields still load.
			try {
			if (entries.ContainsKey("AlarmOrgGroupID"))
				_AlarmOrgGroupID = (int)Convert.ChangeType(entries["AlarmOrgGroupID"], typeof(int));
			} catch { }
			try {
			if (entries.ContainsKey("AlarmCategoryID"))
				_AlarmCategoryID = (int)Convert.ChangeType(entries["AlarmCategoryID"], typeof(int));
			} catch { }
			try {
			if (entries.ContainsKey("SharedFileID"))
				_SharedFileID = (int)Convert.ChangeType(entries["SharedFileID"], typeof(int));
			} catch { }
			try {
			if (entries.ContainsKey("CustomGroupID"))
				_CustomGroupID = (int)Convert.ChangeType(entries["CustomGroupID"], typeof(int));
			} catch { }
			RestoreCustomObjectData(entries);
			// Clears the per-field changed flags and sets EntityChanged back to false, so that flag
			// is read after it.
			ResetChangeFlags();
			// This entry is read without a ContainsKey check, so the data must contain it;
			// GetObjectData always writes it.
			EntityChanged = (bool)Convert.ChangeType(entries["EntityChanged"], typeof(bool));
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Zero keys are not written, and the serialization constructor leaves an absent key at
			// 0, so a key of 0 still comes back as 0.
			if (_AlarmOrgGroupID != default(int))
				info.AddValue("AlarmOrgGroupID", _AlarmOrgGroupID);
			if (_AlarmCategoryID != default(int))
				info.AddValue("AlarmCategoryID", _AlarmCategoryID);
			if (_SharedFileID != default(int))
				info.AddValue("SharedFileID", _SharedFileID);
			if (_CustomGroupID != default(int))
				info.AddValue("CustomGroupID", _CustomGroupID);
			info.AddValue("EntityChanged", EntityChanged);
			GetCustomObjectData(info, context);
		}

		// load from DataReader
		public override void LoadFromDataReader(IDataReader dr) {
			try {
			// The direct int casts throw on a missing column or DBNull, and the catch then leaves
			// the field at its earlier value.
			_AlarmOrgGroupID = (int)dr["AlarmOrgGroupID"];} catch {}
			try {
			_AlarmCategoryID = (int)dr["AlarmCategoryID"];} catch {}
			try {
			// Only this column allows NULL, and it maps DBNull to 0, so a NULL SharedFileID reads
			// as 0.
			_SharedFileID = (dr["SharedFileID"]==DBNull.Value) ? default(int) : (int)dr["SharedFileID"];} catch {}
			try {
			_CustomGroupID = (int)dr["CustomGroupID"];} catch {}
			// CustomLoadFromReader runs only after all four columns have been read.
			CustomLoadFromReader();
		}

		// cached refresh times for related TeldaliaBases
		private DateTime _AlarmCategoryUpdatedTime = DateTime.MinValue;
		private DateTime _SharedFileUpdatedTime = DateTime.MinValue;
		private DateTime _CustomGroupUpdatedTime = DateTime.MinValue;

		// force refresh of related datastore items on next get
		public override void ResetRelatedRefreshTimes() {
			_AlarmCategoryUpdatedTime = DateTime.MinValue;
			_SharedFileUpdatedTime = DateTime.MinValue;
			_CustomGroupUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}

		// constructors
		public AlarmOrgGroup() : base() {
			CustomConstructor();
		}
		/// <summary>
		/// A null SharedFileID is stored as 0, the same value a NULL column gives in
		/// LoadFromDataReader.
		/// </summary>
		public AlarmOrgGroup(int __AlarmCategoryID, int? __SharedFileID, int __CustomGroupID)
			: this() {

			_AlarmCategoryID = __AlarmCategoryID;
			_SharedFileID = __SharedFileID.GetValueOrDefault();
			_CustomGroupID = __CustomGroupID;
		}


		/// <summary>
		/// ID can be set only while the current key is 0 or negative. The setter writes the field
		/// directly, with no editability check and no change flag, and then calls OnIdChanged. Once
		/// the key is positive, any further assignment throws, even one with the same value.
		/// </summary>
		public override int ID {
			get { return _AlarmOrgGroupID; }
			set {
				if(_AlarmOrgGroupID <= 0) {
					_AlarmOrgGroupID = value;
					OnIdChanged(value);
					return;
				} else {
				throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production,
					  "AlarmOrgGroup", "attempt to change ID value");
				}
			}
		}

		// clone object
		public new AlarmOrgGroup Clone() { return (AlarmOrgGroup)base.Clone(); }

		// reset change flags
		public override void ResetChangeFlags() {
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		private void _ResetChangeFlags() {
			EntityChanged = false;
			_AlarmOrgGroupIDChanged = false;
			_AlarmCategoryIDChanged = false;
			_SharedFileIDChanged = false;
			_CustomGroupIDChanged = false;
		}

		private int _AlarmOrgGroupID;
		private bool _AlarmOrgGroupIDChanged;
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int AlarmOrgGroupID {
			get { return _AlarmOrgGroupID; }
			set {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				// Assigning the current value does nothing: no flag is set, no change is tracked
				// and no event is raised.
				if (_AlarmOrgGroupID != value) {
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("AlarmOrgGroupID", _AlarmOrgGroupID, value);
					EntityChanged = true;
					_AlarmOrgGroupID = value;
					_AlarmOrgGroupIDChanged = true;
					OnPropertyChanged("AlarmOrgGroupID");
				}
			}
		}
		public bool AlarmOrgGroupIDChanged() { return _AlarmOrgGroupIDChanged; }
		private int _AlarmCategoryID;
		private bool _AlarmCategoryIDChanged;
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(AlarmCategory), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int AlarmCategoryID {
			get { return _AlarmCategoryID; }
			set {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (_AlarmCategoryID != value) {
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("AlarmCategoryID", _AlarmCategoryID, value);
					EntityChanged = true;
					_AlarmCategoryID = value;
					_AlarmCategoryIDChanged = true;
				// The key changed, so the refresh time is cleared. Only a key of 0 also drops the
				// cached object, because the getter never fetches for a non-positive key and would
				// otherwise keep returning the old entity.
				_AlarmCategoryUpdatedTime = DateTime.MinValue;
				if (value == default(int))
					_AlarmCategory = null;
					OnPropertyChanged("AlarmCategoryID");
				}
			}
		}
		public bool AlarmCategoryIDChanged() { return _AlarmCategoryIDChanged; }
		[NonSerialized]
		private AlarmCategory _AlarmCategory;
		[ForeignKey("AlarmCategoryID", typeof(AlarmCategory))]
		public AlarmCategory AlarmCategory {
			get {
				DateTime updatedTime = _AlarmCategoryUpdatedTime;
				// CheckEntityChangedTime receives a copy of the refresh time by ref. The copy is
				// stored back only after a fetch, so the cached time changes only together with
				// the cached entity.
				if (DataStore != null && _AlarmCategoryID > 0 && this.CheckEntityChangedTime<AlarmCategory>(ref updatedTime)) {
					_AlarmCategory = DataStore.FindEntityByID<AlarmCategory>(_AlarmCategoryID);
					_AlarmCategoryUpdatedTime = updatedTime;
				}
				// When no fetch happens, for example with no DataStore or a key of 0, the last
				// cached object is returned, which may be null.
				return _AlarmCategory;
			}
			set {
				_AlarmCategory = value;
				// The key is set through the public setter, so editability, change tracking and
				// the event all apply. A null value gives key 0, which clears the cached object
				// again.
				AlarmCategoryID = (value == null) ? 0 : value.ID;
			}
		}
		private int _SharedFileID;
		private bool _SharedFileIDChanged;
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(SharedFile), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int SharedFileID {
			get { return _SharedFileID; }
			set {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (_SharedFileID != value) {
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("SharedFileID", _SharedFileID, value);
					EntityChanged = true;
					_SharedFileID = value;
					_SharedFileIDChanged = true;
				// This works the same way as AlarmCategoryID: the refresh time is cleared, and the
				// cached SharedFile is dropped only when the key becomes 0.
				_SharedFileUpdatedTime = DateTime.MinValue;
				if (value == default(int))
					_SharedFile = null;
					OnPropertyChanged("SharedFileID");
				}
			}
		}
		public bool SharedFileIDChanged() { return _SharedFileIDChanged; }
		[NonSerialized]
		private SharedFile _SharedFile;
		[ForeignKey("SharedFileID", typeof(SharedFile))]
		public SharedFile SharedFile {
			get {
				DateTime updatedTime = _SharedFileUpdatedTime;
				// The SharedFile lookup follows the same rules as the AlarmCategory getter, so a
				// key of 0 from a NULL column never triggers a fetch.
				if (DataStore != null && _SharedFileID > 0 && this.CheckEntityChangedTime<SharedFile>(ref updatedTime)) {
					_SharedFile = DataStore.FindEntityByID<SharedFile>(_SharedFileID);
					_SharedFileUpdatedTime = updatedTime;
				}
				return _SharedFile;
			}
			set {
				_SharedFile = value;
				// A null SharedFile gives key 0, which LoadFromDataReader also uses for NULL.
				SharedFileID = (value == null) ? 0 : value.ID;
			}
		}
		private int _CustomGroupID;
		private bool _CustomGroupIDChanged;
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = false, ForeignType = typeof(CustomGroup), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.NoAction)]
		public int CustomGroupID {
			get { return _CustomGroupID; }
			set {
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (_CustomGroupID != value) {
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("CustomGroupID", _CustomGroupID, value);
					EntityChanged = true;
					_CustomGroupID = value;
					_CustomGroupIDChanged = true;
				// This works the same way as the other foreign keys: a key of 0 clears the cached
				// CustomGroup.
				_CustomGroupUpdatedTime = DateTime.MinValue;
				if (value == default(int))
					_CustomGroup = null;
					OnPropertyChanged("CustomGroupID");
				}
			}
		}
		public bool CustomGroupIDChanged() { return _CustomGroupIDChanged; }
		[NonSerialized]
		private CustomGroup _CustomGroup;
		[ForeignKey("CustomGroupID", typeof(CustomGroup))]
		public CustomGroup CustomGroup {
			get {
				DateTime updatedTime = _CustomGroupUpdatedTime;
				// CustomGroup is fetched under the same conditions as the other two related
				// entities.
				if (DataStore != null && _CustomGroupID > 0 && this.CheckEntityChangedTime<CustomGroup>(ref updatedTime)) {
					_CustomGroup = DataStore.FindEntityByID<CustomGroup>(_CustomGroupID);
					_CustomGroupUpdatedTime = updatedTime;
				}
				return _CustomGroup;
			}
			set {
				_CustomGroup = value;
				// A null CustomGroup sets the key to 0 through the checked setter.
				CustomGroupID = (value == null) ? 0 : value.ID;
			}
		}

		/// <summary>
		/// Equality covers all four keys, including the primary key, so two rows that differ only
		/// in AlarmOrgGroupID are not equal. A null argument or an argument of another type returns
		/// false. Custom fields are compared only when includeCustomFields is true.
		/// </summary>
		public override bool AreFieldsEqual(Object obj, bool includeCustomFields) {
			AlarmOrgGroup other = obj as AlarmOrgGroup;
			if(other == null)
				return false;
			if ((AlarmOrgGroupID == other.AlarmOrgGroupID)
				 && (AlarmCategoryID == other.AlarmCategoryID)
				 && (SharedFileID == other.SharedFileID)
				 && (CustomGroupID == other.CustomGroupID)
				)
				if(!includeCustomFields)
					return true;
				else
					return AreCustomFieldsEqual(obj);
			else
				return false;
		}
	}
}
