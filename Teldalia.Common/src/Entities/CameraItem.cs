/*
 * Represents one numbered, named item of a camera, either an auxiliary or a preset, as a row of
 * the CameraItems table with per-field change tracking. Each column setter checks IsEditable,
 * records the old and new value when tracking is on, sets EntityChanged and its own changed flag,
 * then raises PropertyChanged. The related Camera and PresetTours are loaded lazily from
 * DataStore, keyed by a stored refresh time that CheckEntityChangedTime checks and advances.
 * Serialization writes only non-default column values plus EntityChanged, and the deserializing
 * constructor reads them back before clearing flags and restoring EntityChanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Data;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Client;

namespace Teldalia.Common.Entities
{
	[Serializable]
	[TableName("CameraItems")]
	public class CameraItem : TeldaliaBase, Teldalia.Common.Client.ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
	{

		public const string TypeName = "CameraItem";
		public const int MaxLengthName = 100;
		/// <summary>
		/// Auxiliary maps to PTZAuxiliary, and every other item type, including the enum default,
		/// maps to PTZPreset.
		/// </summary>
		public TeldaliaNodeType GetNodeType()
		{
			CameraItemType ct = ItemType;
			if (ct == CameraItemType.Auxiliary) {
				return TeldaliaNodeType.PTZAuxiliary;
			}
			return TeldaliaNodeType.PTZPreset;
		}
		public TeldaliaNodeType GetImageType()
		{
			return GetNodeType();
		}

		/// <summary>
		/// Number first, then Name, so Number 3 with Name "Home" shows as "3:Home".
		/// </summary>
		public string DisplayText {
			get {
				return string.Format("{0}:{1}", Number, Name);
			}
		}

		/// <summary>
		/// Items are leaf nodes: the getter returns null and the setter discards its value.
		/// </summary>
		public SortedBindingList<Client.ITeldaliaTreeNode> ChildNodes {
			get { return null; }
			set { }
		}

		public override EntityType EntityType {
			get { return EntityType.CameraItem; }
		}

		#region Fields

			/// <summary>
			/// Refresh time handed to CheckEntityChangedTime for Camera; it is set back to MinValue
			/// whenever the camera link changes or related refresh times are reset.
			/// </summary>
			private DateTime _CameraUpdatedTime = DateTime.MinValue;

			
			private int			_CameraItemID;
			private bool		_CameraItemIDChanged;
			private int			_CameraID;
			private bool		_CameraIDChanged;
			/// <summary>
			/// The cached Camera is not serialized and is not written by GetObjectData; after
			/// deserialization it is reloaded through the Camera getter.
			/// </summary>
			[NonSerialized]
			private Camera _Camera;
			private string		_Name = String.Empty;
			private bool		_NameChanged;
			private int			_Number;
			private bool		_NumberChanged;
			private int			_Sequence;
			private bool		_SequenceChanged;
			private CameraItemType		_ItemType;
			private bool		_ItemTypeChanged;
		[NonSerialized]
		private SortedBindingList<PresetTour> _PresetTours = new SortedBindingList<PresetTour>();
		

		private DateTime _PresetToursUpdatedTime = DateTime.MinValue;

		#endregion


		#region Constructors
		public CameraItem() {
			CustomConstructor();
		}

		/// <summary>
		/// A null camera ID is stored as 0, meaning no camera. Values go straight into the fields,
		/// so no change flags, tracking or notifications result.
		/// </summary>
		public CameraItem(int? __CameraID, string __Name, int __Number, int __Sequence, CameraItemType __ItemType) {
			CustomConstructor();
			_CameraID = __CameraID == null ? 0 : (int)__CameraID;
			_Name = __Name;
			_Number = __Number;
			_Sequence = __Sequence;
			_ItemType = __ItemType;
		}
		#endregion

		#region ISerializable Implementation
		/// <summary>
		/// Entries are copied into a dictionary so absent keys can be tested. GetObjectData omits
		/// default values, so an absent key leaves the field at its default, and a failed
		/// conversion is swallowed the same way.
		/// </summary>
		public CameraItem(SerializationInfo info, StreamingContext context) {
			Dictionary<string, object> ht = new Dictionary<string, object>();
			foreach (SerializationEntry entry in info) {
				ht[entry.Name] = entry.Value;
			}

			try { if (ht.ContainsKey("CameraItemID")) { _CameraItemID = (int)Convert.ChangeType(ht["CameraItemID"], typeof(int)); } } catch { }
			try { if (ht.ContainsKey("CameraID")) { _CameraID = (int)Convert.ChangeType(ht["CameraID"], typeof(int)); } } catch { }
			try { if (ht.ContainsKey("Name")) { _Name = (string)Convert.ChangeType(ht["Name"], typeof(string)); } } catch { }
			try { if (ht.ContainsKey("Number")) { _Number = (int)Convert.ChangeType(ht["Number"], typeof(int)); } } catch { }
			try { if (ht.ContainsKey("Sequence")) { _Sequence = (int)Convert.ChangeType(ht["Sequence"], typeof(int)); } } catch { }
			try { if (ht.ContainsKey("ItemType")) { _ItemType = (CameraItemType)Convert.ChangeType(ht["ItemType"], typeof(CameraItemType)); } } catch { }
			// EntityChanged is read before ResetChangeFlags clears it and assigned again
			// afterwards, so the sender's dirty state survives the round trip.
			bool entityChanged = (bool)Convert.ChangeType(ht["EntityChanged"], typeof(bool));
			RestoreCustomObjectData(ht);


			ResetChangeFlags();
			EntityChanged = entityChanged;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Only non-default values are written: Number 0 or an empty Name produces no entry,
			// and the reader then keeps its initial 0 or String.Empty.
			if (_CameraItemID != 0) { info.AddValue("CameraItemID", _CameraItemID); }
			if (_CameraID != 0) { info.AddValue("CameraID", _CameraID); }
			if (_Name != string.Empty) { info.AddValue("Name",  _Name); }
			if (_Number != 0) { info.AddValue("Number", _Number); }
			if (_Sequence != 0) { info.AddValue("Sequence", _Sequence); }
			if (_ItemType != default(CameraItemType)) { info.AddValue("ItemType", _ItemType); }
			info.AddValue("EntityChanged", EntityChanged);
			GetCustomObjectData(info, context);
		}
		#endregion ISerializable Implmentation

		#region IPersistence Implementation
		/// <summary>
		/// Each column is read in its own try block, so a missing column or a failed cast leaves
		/// just that field unchanged. DBNull becomes 0 for CameraID and the empty string for Name.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			try { _CameraItemID = (int)dr["CameraItemID"]; } catch { }
			try { _CameraID = dr["CameraID"] == DBNull.Value ? 0 : (int)dr["CameraID"]; } catch { }
			try { _Name = dr["Name"] == DBNull.Value ? string.Empty : (string)dr["Name"]; } catch { }
			try { _Number = (int)dr["Number"]; } catch { }
			try { _Sequence = (int)dr["Sequence"]; } catch { }
			try { _ItemType = (CameraItemType)dr["ItemType"]; } catch { }

			CustomLoadFromReader();
		}
		/// <summary>
		/// Clears the Camera refresh time, then lets the custom code reset its own related times.
		/// </summary>
		public override void ResetRelatedRefreshTimes() {
			_CameraUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}
		#endregion IPersistence Implmentation

		/// <summary>
		/// The ID can be assigned while the stored ID is zero or negative, e.g. a new item holding
		/// 0 accepts 42. Once it is 42, any further set throws. This path skips IsEditable and the
		/// change flags and calls OnIdChanged instead.
		/// </summary>
		public override int ID {
			get {
				return _CameraItemID;
			}
			set {
				if (_CameraItemID <= 0) {
					_CameraItemID = value;
					OnIdChanged(value);
					return;
				}
				throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "CameraItem", "attempt to change ID value");
			}
		}

		/// <summary>
		/// Typed wrapper, so callers get a CameraItem without casting the base clone.
		/// </summary>
		public new CameraItem Clone()
		{
			return (CameraItem)base.Clone();
		}

		/// <summary>
		/// Clears the flags of the generated columns first, then the flags of the custom fields.
		/// </summary>
		public override void ResetChangeFlags() {
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags() {
			EntityChanged = false;
			_CameraItemIDChanged = false;
			_CameraIDChanged = false;
			_NameChanged = false;
			_NumberChanged = false;
			_SequenceChanged = false;
			_ItemTypeChanged = false;
		}


		#region Public Properties

		[DataColumn(ColIndex = 0
			, SqlDataType = SqlDbType.Int
			, AllowNull = false
			, IsPrimaryKey = true
			, IsIdentity = true
		)]
		public int CameraItemID
		{
			get
			{
				return this._CameraItemID;
			}
			set
			{
				// Throws whenever the item is not editable, even if the value would not change. An
				// equal value does nothing else and raises no notification.
				if (IsEditable == false) { throw new InvalidOperationException("Can't edit item."); }
				if (this._CameraItemID != value)
				{
					if (IsTrackingFieldChanges == true) { TrackFieldValueChange("CameraItemID", _CameraItemID, value); }
					this.EntityChanged = true;
					this._CameraItemID = value;
					this._CameraItemIDChanged = true;
					this.OnPropertyChanged("CameraItemID");
				}
			}
		}

		public bool CameraItemIDChanged() { return _CameraItemIDChanged; }

		[DataColumn(ColIndex = 1
			, SqlDataType = SqlDbType.Int
			, AllowNull = true
			, ForeignType = typeof(Camera)
			, OnUpdate = RelationActions.NoAction
			, OnDelete = RelationActions.Cascade
		)]
		public int CameraID
		{
			get
			{
				return this._CameraID;
			}
			set
			{
				if (IsEditable == false) { throw new InvalidOperationException("Can't edit item."); }
				if (this._CameraID != value)
				{
					if (IsTrackingFieldChanges == true) { TrackFieldValueChange("CameraID", _CameraID, value); }
					this.EntityChanged = true;
					this._CameraID = value;
					this._CameraIDChanged = true;
					// Clearing the refresh time marks the cached Camera as stale for the next
					// read. An ID of 0 drops the cached Camera, because the getter never reloads
					// for IDs of zero or less.
					_CameraUpdatedTime = DateTime.MinValue;
					if (value == 0) {
						this._Camera = null;
					}
					this.OnPropertyChanged("CameraID");
				}
			}
		}

		public bool CameraIDChanged() { return _CameraIDChanged; }

		[ForeignKey("CameraID", typeof(Camera))]
		public Camera Camera {
			get {
				DateTime lastRefresh = _CameraUpdatedTime;
				// Reloads only when a DataStore exists, the camera ID is positive and
				// CheckEntityChangedTime returns true. The time updated by ref is stored only
				// after a reload.
				if (DataStore != null && _CameraID > 0 && CheckEntityChangedTime<Camera>(ref lastRefresh))
				{
					_Camera = DataStore.FindEntityByID<Camera>(_CameraID);
					_CameraUpdatedTime = lastRefresh;
				}
				return _Camera;
			}
			set {
				// The object is cached first, and then the CameraID setter applies its usual
				// checks. A null value becomes ID 0, which also clears the cached Camera again.
				_Camera = value;
				CameraID = value == null ? 0 : value.ID;
			}
		}

		[DataColumn(ColIndex = 2
			, SqlDataType = SqlDbType.NVarChar
			, AllowNull = true
			, FieldLength=100
		)]
		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				if (IsEditable == false) { throw new InvalidOperationException("Can't edit item."); }
				// Strings are compared by value, so null and the empty string count as different
				// and switching between them marks a change.
				if (this._Name != value)
				{
					if (IsTrackingFieldChanges == true) { TrackFieldValueChange("Name", _Name, value); }
					this.EntityChanged = true;
					this._Name = value;
					this._NameChanged = true;
					this.OnPropertyChanged("Name");
				}
			}
		}

		public bool NameChanged() { return _NameChanged; }

		[DataColumn(ColIndex = 3
			, SqlDataType = SqlDbType.Int
			, AllowNull = false
		)]
		[DefaultValue(typeof(int), "0")]
		public int Number
		{
			get
			{
				return this._Number;
			}
			set
			{
				if (IsEditable == false) { throw new InvalidOperationException("Can't edit item."); }
				if (this._Number != value)
				{
					if (IsTrackingFieldChanges == true) { TrackFieldValueChange("Number", _Number, value); }
					this.EntityChanged = true;
					this._Number = value;
					this._NumberChanged = true;
					this.OnPropertyChanged("Number");
				}
			}
		}

		public bool NumberChanged() { return _NumberChanged; }

		[DefaultValue(typeof(int), "0")]
		[DataColumn(ColIndex = 4
			, SqlDataType = SqlDbType.Int
			, AllowNull = false
		)]
		public int Sequence
		{
			get
			{
				return this._Sequence;
			}
			set
			{
				if (IsEditable == false) { throw new InvalidOperationException("Can't edit item."); }
				if (this._Sequence != value)
				{
					if (IsTrackingFieldChanges == true) { TrackFieldValueChange("Sequence", _Sequence, value); }
					this.EntityChanged = true;
					this._Sequence = value;
					this._SequenceChanged = true;
					this.OnPropertyChanged("Sequence");
				}
			}
		}

		public bool SequenceChanged() { return _SequenceChanged; }

		[DataColumn(ColIndex = 5
			, SqlDataType = SqlDbType.Int
			, AllowNull = false
		)]
		[DefaultValue(typeof(CameraItemType), "0")]
		public CameraItemType ItemType
		{
			get
			{
				return this._ItemType;
			}
			set
			{
				if (IsEditable == false) { throw new InvalidOperationException("Can't edit item."); }
				if (this._ItemType != value)
				{
					if (IsTrackingFieldChanges == true) { TrackFieldValueChange("ItemType", _ItemType, value); }
					this.EntityChanged = true;
					this._ItemType = value;
					this._ItemTypeChanged = true;
					this.OnPropertyChanged("ItemType");
				}
			}
		}

		public bool ItemTypeChanged() { return _ItemTypeChanged; }

		[ForeignKey("CameraItemID", typeof(PresetTour))]
		public SortedBindingList<PresetTour> PresetTours
		{
			get
			{
				DateTime lastRefresh = _PresetToursUpdatedTime;
				// The full PresetTour list is filtered down to the tours whose CameraItemID
				// matches this item. An item without a positive ID never reloads and keeps
				// whatever list it holds, which starts out empty.
				if (DataStore != null && _CameraItemID > 0 && CheckEntityChangedTime<PresetTour>(ref lastRefresh))
				{
					_PresetTours = DataStore.GetEntityList<PresetTour>().Filter(EntityField.PresetTour_CameraItemID, _CameraItemID);
					_PresetToursUpdatedTime = lastRefresh;
				}
				return _PresetTours;
			}
			set
			{
				// Replaces the list without touching the refresh time, so a later read may reload
				// it over the assigned value.
				_PresetTours = value;
			}
		}
		#endregion


        /// <summary>
        /// Compares all six persisted columns, and custom fields only when includeCustomFields is
        /// true. Camera and PresetTours are not compared, and null or any other type yields false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            CameraItem item = obj as CameraItem;
            if (item != null)
            {
                return
                    ((CameraItemID == item.CameraItemID)
                        && (CameraID == item.CameraID)
                        && (Name == item.Name)
                        && (Number == item.Number)
                        && (Sequence == item.Sequence)
                        && (ItemType == item.ItemType)
                        && (!includeCustomFields || AreCustomFieldsEqual(obj))
                    );
            }
            else { return false; }
        }
	}
}
