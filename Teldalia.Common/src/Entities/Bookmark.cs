/*
 * Holds a bookmark that ties a user and a camera to a named time span with protected and public
 * flags, mapped to the Bookmarks table through column attributes. Values arrive through the
 * constructors, a data reader or the serialization constructor. Each column setter checks
 * IsEditable, skips equal values, records the change in a per-field flag, sets EntityChanged and
 * raises PropertyChanged. A handler subscribed at construction listens to those notifications to
 * keep cached local-time copies of StartTime and EndTime current. Related User, Camera and
 * ViewLayout objects are loaded lazily from the DataStore and cached with a refresh timestamp, and
 * the entity also serves as a tree node labelled by its name.
 */
namespace Teldalia.Common.Entities
{
	using System;
	using System.Data.SqlTypes;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Data;
	using System.Linq;
	using System.Runtime.Serialization;

	using Teldalia.Common.Generic;
	using Teldalia.Common.Data;
	using Teldalia.Common.Exceptions;
	using Teldalia.Common.Client;

	// This file defines the Bookmark entity class.

	/// <summary>
	/// A Bookmark that a User can tag on a Camera to mark a specific location/time on the Camera.
	/// </summary>
	[Serializable]
	[TableName("Bookmarks")]
	public class Bookmark : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
	{
		public const String TypeName = "Bookmark";
		/// <summary>
		/// Mirrors the FieldLength of 30 declared on the Name column attribute.
		/// </summary>
		public const int MaxLengthName = 30;
		/// <summary>
		/// Mirrors the FieldLength of 100 declared on the Description column attribute.
		/// </summary>
		public const int MaxLengthDescription = 100;

		/// <summary>
		/// Backing list for ChildNodes; nothing in this class assigns it, so it stays null until a
		/// caller sets ChildNodes.
		/// </summary>
		private SortedBindingList<ITeldaliaTreeNode> childNodes;

		private int _BookmarkID;
		/// <summary>
		/// Each _XChanged flag is set by its property setter when the value actually changes and is
		/// cleared together with the others by _ResetChangeFlags.
		/// </summary>
		bool _BookmarkIDChanged;
		private int _UserID;
		bool _UserIDChanged;
		[NonSerialized]
		private User _User;
		private int _CameraID;
		bool _CameraIDChanged;
		[NonSerialized]
		private Camera _Camera;
		bool _NameChanged;
		bool _DescriptionChanged;
		DateTime _StartTime;
		bool _StartTimeChanged;
		DateTime _EndTime;
		bool _EndTimeChanged;

		[NonSerialized]
		private DateTime _LocalStartTime = DateTime.MinValue;
		[NonSerialized]
		private DateTime _LocalEndTime = DateTime.MinValue;		

		/// <summary>
		/// Refresh stamp passed by reference to CheckEntityChangedTime in the User getter; reset to
		/// MinValue whenever UserID changes or ResetRelatedRefreshTimes runs.
		/// </summary>
		private DateTime _UserUpdatedTime = DateTime.MinValue;
		private DateTime _CameraUpdatedTime = DateTime.MinValue;

		bool _IsProtected;
		bool _IsProtectedChanged;
		bool _IsPublic;
		bool _IsPublicChanged;
		string _Name = string.Empty;
		string _Description = string.Empty;

		[NonSerialized]
		private SortedBindingList<ViewLayout> _ViewLayouts = new SortedBindingList<ViewLayout>();
		/// <summary>
		/// Refresh stamp for the lazily filtered ViewLayouts list, handled the same way as the User
		/// and Camera stamps.
		/// </summary>
		private DateTime _ViewLayoutsUpdatedTime = DateTime.MinValue;

		#region Constructors

		public Bookmark() {

			CustomConstructor();
		}

		/// <summary>
		/// Fields are written directly rather than through the setters, so no change flags,
		/// tracking or PropertyChanged events result; a null user, camera or IsPublic becomes 0 or
		/// false.
		/// </summary>
		public Bookmark(Int32? __UserID, Int32? __CameraID, String __Name, String __Description, DateTime __StartTime, DateTime __EndTime, bool __IsProtected, bool? __IsPublic)
		{
			// Initialize Non-Privitive attributes
			CustomConstructor();

			// Set Privitive Attributes using the public interface
			_UserID = __UserID.GetValueOrDefault();
			_CameraID = __CameraID.GetValueOrDefault();
			_Name = __Name;
			_Description = __Description;
			_StartTime = __StartTime;
			_EndTime = __EndTime;
			_IsProtected = __IsProtected;
			_IsPublic = __IsPublic.GetValueOrDefault();
		}

		protected override void CustomConstructor()
		{
			// Every constructor calls this, so the local-time cache handler is attached before any
			// setter can raise PropertyChanged.
			this.PropertyChanged += new PropertyChangedEventHandler(Bookmark_PropertyChanged);
		}

		#endregion Constructors

		#region Serialization

		/// <summary>
		/// Used for deserialization from the Server
		/// </summary>
		public Bookmark(SerializationInfo info, StreamingContext context)
		{
			CustomConstructor();

			// Copying the entries into a dictionary lets each field below be looked up by name and
			// skipped when absent.
			Dictionary<string, object> serVals = new Dictionary<string, object>();
			foreach (SerializationEntry val in info) {
				serVals[val.Name] = val.Value;
			}

			try {
				// Absent keys leave the field at its default, which matches GetObjectData omitting
				// zero, empty and false values; conversion errors are swallowed per field so one
				// bad value does not stop the rest.
				if (serVals.ContainsKey("BookmarkID"))
					_BookmarkID = (int)Convert.ChangeType(serVals["BookmarkID"], typeof(int));
			}
			catch { }

			try {
				if (serVals.ContainsKey("UserID"))
					_UserID = (int)Convert.ChangeType(serVals["UserID"], typeof(int));
			}
			catch { }

			try {
				if (serVals.ContainsKey("CameraID"))
					_CameraID = (int)Convert.ChangeType(serVals["CameraID"], typeof(int));
			}
			catch { }

			try {
				if (serVals.ContainsKey("Name"))
					_Name = (string)Convert.ChangeType(serVals["Name"], typeof(String));
			}
			catch { }

			try {
				if (serVals.ContainsKey("Description"))
					_Description = (string)Convert.ChangeType(serVals["Description"], typeof(String));
			}
			catch { }

			try {
				if (serVals.ContainsKey("StartTime"))
					_StartTime = (DateTime)Convert.ChangeType(serVals["StartTime"], typeof(DateTime));
			}
			catch { }

			try {
				if (serVals.ContainsKey("EndTime"))
					_EndTime = (DateTime)Convert.ChangeType(serVals["EndTime"], typeof(DateTime));
			}
			catch { }

			try {
				if (serVals.ContainsKey("IsProtected"))
					_IsProtected = (bool)Convert.ChangeType(serVals["IsProtected"], typeof(bool));
			}
			catch { }

			try {
				if (serVals.ContainsKey("IsPublic"))
					_IsPublic = (bool)Convert.ChangeType(serVals["IsPublic"], typeof(bool));
			}
			catch { }

			// EntityChanged is read without a ContainsKey check, so the serialized data must
			// always contain it or the indexer throws.
			bool entityChanged = (bool)Convert.ChangeType(serVals["EntityChanged"], typeof(bool));

			this.RestoreCustomObjectData(serVals);

			// ResetChangeFlags also clears EntityChanged, which is why its value is captured first
			// and restored afterwards.
			this.ResetChangeFlags();
			this.EntityChanged = entityChanged;
		}

		/// <summary>
		/// Used for serialization to the Server
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Default values are omitted to keep the payload small; the deserialization
			// constructor restores them as defaults because it only assigns keys that are present.
			if (_BookmarkID != 0)
				info.AddValue("BookmarkID", _BookmarkID);
			if (_UserID != 0)
				info.AddValue("UserID", _UserID);
			if (_CameraID != 0)
				info.AddValue("CameraID", _CameraID);
			if (_Name != string.Empty)
				info.AddValue("Name", _Name);
			if (_Description != string.Empty)
				info.AddValue("Description", _Description);
			// The times are written unconditionally, even when equal to DateTime.MinValue.
			info.AddValue("StartTime", _StartTime);
			info.AddValue("EndTime", _EndTime);
			if (_IsProtected)
				info.AddValue("IsProtected", _IsProtected);
			if (_IsPublic)
				info.AddValue("IsPublic", _IsPublic);

			// Always written, because the deserialization constructor requires this key.
			info.AddValue("EntityChanged", this.EntityChanged);

			this.GetCustomObjectData(info, context);
		}


		#endregion Serialization

		#region Data Methods

		public override void LoadFromDataReader(IDataReader dr)
		{
			// Each column sits in its own try block, so a missing or mistyped column leaves that
			// field at its previous value while the others still load.
			try {
				_BookmarkID = (int)dr["BookmarkID"];
			}
			catch { }

			try {
				// A database NULL becomes 0, the same value the User getter treats as no related
				// user.
				_UserID = (dr["UserID"] == System.DBNull.Value) ? 0 : (int)dr["UserID"];
			}
			catch { }

			try {
				_CameraID = (dr["CameraID"] == System.DBNull.Value) ? 0 : (int)dr["CameraID"];
			}
			catch { }

			try {
				_Name = (string)dr["Name"];
			}
			catch { }

			try {
				_Description = (dr["Description"] == System.DBNull.Value) ? string.Empty : (string)dr["Description"];
			}
			catch { }

			try {
				// Both NULL and the SQL Server minimum date (1753-01-01) map to DateTime.MinValue,
				// the value the local-time getters treat as unset.
				_StartTime = ((dr["StartTime"] != System.DBNull.Value) && ((DateTime)dr["StartTime"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value)) ? (DateTime)dr["StartTime"] : DateTime.MinValue;
			}
			catch { }

			try {
				_EndTime = ((dr["EndTime"] != System.DBNull.Value) && ((DateTime)dr["EndTime"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value)) ? (DateTime)dr["EndTime"] : DateTime.MinValue;
			}
			catch { }

			try {
				// Convert.ToBoolean accepts a bit column returned as bool as well as numeric forms
				// such as 1 or 0.
				_IsProtected = dr["IsProtected"] == System.DBNull.Value ? false : Convert.ToBoolean(dr["IsProtected"]);
			}
			catch { }

			try {
				_IsPublic = dr["IsPublic"] == System.DBNull.Value ? false : Convert.ToBoolean(dr["IsPublic"]);
			}
			catch { }

			this.CustomLoadFromReader();
		}

		public override void ResetRelatedRefreshTimes()
		{
			// Clearing the stamps means the next User or Camera read hands MinValue to
			// CheckEntityChangedTime.
			_UserUpdatedTime = DateTime.MinValue;
			_CameraUpdatedTime = DateTime.MinValue;

			this.ResetCustomRelatedRefreshTimes();
		}

		#endregion Data Methods

		#region EntityAttributes

		public override int ID {
			get {
				return _BookmarkID;
			}
			set {
				// The ID can be assigned only while it is 0 or negative; a second assignment to an
				// entity that already has a positive ID throws.
				if (_BookmarkID <= 0) {
					_BookmarkID = value;
					// OnIdChanged is raised here instead of PropertyChanged, and no BookmarkID
					// change flag is set.
					OnIdChanged(value);
				} else {
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Bookmark", "attempt to change ID value");
				}
			}
		}

		public Bookmark Clone()
		{
			return (Bookmark)base.Clone();
		}

		#endregion EntityAttributes

		#region Change Flags

		public override void ResetChangeFlags()
		{
			this._ResetChangeFlags();
			this.ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			// Clears EntityChanged along with every per-field flag.
			this.EntityChanged = false;
			this._BookmarkIDChanged = false;
			this._UserIDChanged = false;
			this._CameraIDChanged = false;
			this._NameChanged = false;
			this._DescriptionChanged = false;
			this._StartTimeChanged = false;
			this._EndTimeChanged = false;
			this._IsProtectedChanged = false;
			this._IsPublicChanged = false;
		}

		#endregion Change Flags

		#region Public Properties

		 ///<summary>
		/// Unique identifier for the Bookmark.
		/// [Field Length: n/a]
		/// </summary>
		[DataColumn(
			ColIndex = 0,
			SqlDataType = SqlDbType.Int,
			AllowNull = false,
			IsPrimaryKey = true,
			IsIdentity = true)]
		public int BookmarkID {
			get {
				return _BookmarkID;
			}
			set {
				// Every column setter shares this pattern: throw when not editable, do nothing for
				// an equal value, otherwise track the old and new values, mark the entity and
				// field changed, then notify.
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");

				if (_BookmarkID != value) {
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("BookmarkID", _BookmarkID, value);
					EntityChanged = true;
					_BookmarkID = value;
					_BookmarkIDChanged = true;
					OnPropertyChanged("BookmarkID");
				}
			}
		}

		public bool BookmarkIDChanged()
		{
			return _BookmarkIDChanged;
		}

		 ///<summary>
		/// Unique identifier representing the User entity.
		/// [Field Length: n/a]
		/// </summary>
		[DataColumn(
			ColIndex = 1,
			SqlDataType = SqlDbType.Int,
			AllowNull = true,
			ForeignType = typeof(User),
			OnUpdate = RelationActions.NoAction,
			OnDelete = RelationActions.Cascade)]
		public int UserID {
			get {
				return _UserID;
			}
			set {
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");

				if (_UserID != value) {
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("UserID", _UserID, value);
					EntityChanged = true;
					_UserID = value;
					_UserIDChanged = true;
					// Resetting the stamp makes the User getter consult CheckEntityChangedTime
					// afresh for the new ID; a zero ID also drops the cached User, since the
					// getter never reloads for IDs of 0 or less.
					_UserUpdatedTime = DateTime.MinValue;
					if (value == 0)
						this._User = null;
					OnPropertyChanged("UserID");
				}
			}
		}

		public bool UserIDChanged()
		{
			return _UserIDChanged;
		}

		 ///<summary>
		/// [Field Length: n/a]
		/// </summary>
		[ForeignKey("UserID", typeof(User))]
		public User User {
			get {
				DateTime updatedTime = _UserUpdatedTime;
				// The cached User is refreshed only when a DataStore is attached, the ID is
				// positive, and CheckEntityChangedTime reports a change and updates the stamp it
				// was given.
				if (this.DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref updatedTime)) {
					_User = this.DataStore.FindEntityByID<User>(_UserID);
					_UserUpdatedTime = updatedTime;
				}
				return _User;
			}
			set {
				// The cache is assigned before UserID; when the new ID equals the current one the
				// UserID setter does nothing, so no change event is raised.
				_User = value;
				// A null user clears the foreign key to 0.
				UserID = (value == null) ? 0 : value.ID;
			}
		}

		 ///<summary>
		/// Unique identifier representing the Camera entity.
		/// [Field Length: n/a]
		/// </summary>
		[DataColumn(
			ColIndex = 2,
			SqlDataType = SqlDbType.Int,
			AllowNull = true,
			ForeignType = typeof(Camera),
			OnUpdate = RelationActions.NoAction,
			OnDelete = RelationActions.Cascade)]
		public int CameraID {
			get {
				return _CameraID;
			}
			set {
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");

				if (_CameraID != value) {
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("CameraID", _CameraID, value);
					EntityChanged = true;
					_CameraID = value;
					_CameraIDChanged = true;
					// Same cache reset as for UserID, applied to the Camera getter.
					_CameraUpdatedTime = DateTime.MinValue;
					if (value == 0)
						this._Camera = null;
					OnPropertyChanged("CameraID");
				}
			}
		}

		public bool CameraIDChanged()
		{
			return _CameraIDChanged;
		}

		 ///<summary>
		/// [Field Length: n/a]
		/// </summary>
		[ForeignKey("CameraID", typeof(Camera))]
		public Camera Camera {
			get {
				DateTime updatedTime = _CameraUpdatedTime;
				// Reloaded under the same three conditions as User.
				if (this.DataStore != null && _CameraID > 0 && this.CheckEntityChangedTime<Camera>(ref updatedTime)) {
					_Camera = this.DataStore.FindEntityByID<Camera>(_CameraID);
					_CameraUpdatedTime = updatedTime;
				}
				return _Camera;
			}
			set {
				_Camera = value;
				// Setting a null camera stores CameraID 0.
				CameraID = (value == null) ? 0 : value.ID;
			}
		}

		 ///<summary>
		/// The name of the bookmark
		/// [Field Length: 30]
		/// </summary>
		[DataColumn(
			ColIndex = 3,
			SqlDataType = SqlDbType.NVarChar,
			AllowNull = false,
			FieldLength = 30)]
		public string Name {
			get {
				return _Name;
			}
			set {
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");

				// String comparison is by value, so assigning an equal string raises no change.
				if (_Name != value) {
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("Name", _Name, value);
					EntityChanged = true;
					_Name = value;
					_NameChanged = true;
					OnPropertyChanged("Name");
				}
			}
		}

		public bool NameChanged()
		{
			return _NameChanged;
		}

		 ///<summary>
		/// A more detailed description of the bookmark
		/// [Field Length: 100]
		/// </summary>
		[DataColumn(
			ColIndex = 4,
			SqlDataType = SqlDbType.NVarChar,
			AllowNull = true,
			FieldLength = 100)]
		public string Description {
			get {
				return _Description;
			}
			set {
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");

				if (_Description != value) {
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("Description", _Description, value);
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

		 ///<summary>
		/// The start time of the bookmark.
		/// The converted time is stored in the LocalStartTime property.
		/// [Field Length: n/a]
		/// </summary>
		[DataColumn(
			ColIndex = 5,
			SqlDataType = SqlDbType.DateTime,
			AllowNull = false)]
		public DateTime StartTime {
			get {
				return _StartTime;
			}
			set {
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");

				// A raised StartTime notification is what makes Bookmark_PropertyChanged recompute
				// the cached local start.
				if (_StartTime != value) {
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("StartTime", _StartTime, value);
					EntityChanged = true;
					_StartTime = value;
					_StartTimeChanged = true;
					OnPropertyChanged("StartTime");
				}
			}
		}

		public bool StartTimeChanged()
		{
			return _StartTimeChanged;
		}

		 ///<summary>
		/// The end time of the bookmark.
		/// The converted time is stored in the LocalEndTime property.
		/// [Field Length: n/a]
		/// </summary>
		[DataColumn(
			ColIndex = 6,
			SqlDataType = SqlDbType.DateTime,
			AllowNull = false)]
		public DateTime EndTime {
			get {
				return _EndTime;
			}
			set {
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");

				// A raised EndTime notification is what makes Bookmark_PropertyChanged recompute
				// the cached local end.
				if (_EndTime != value) {
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("EndTime", _EndTime, value);
					EntityChanged = true;
					_EndTime = value;
					_EndTimeChanged = true;
					OnPropertyChanged("EndTime");
				}
			}
		}

		public bool EndTimeChanged()
		{
			return _EndTimeChanged;
		}

		 ///<summary>
		/// A flag that indicates whether or not this is a protected bookmark
		/// [Field Length: n/a]
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(
			ColIndex = 7,
			SqlDataType = SqlDbType.Bit,
			AllowNull = false)]
		public bool IsProtected {
			get {
				return _IsProtected;
			}
			set {
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");

				if (_IsProtected != value) {
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("IsProtected", _IsProtected, value);
					EntityChanged = true;
					_IsProtected = value;
					_IsProtectedChanged = true;
					OnPropertyChanged("IsProtected");
				}
			}
		}

		public bool IsProtectedChanged()
		{
			return _IsProtectedChanged;
		}

		 ///<summary>
		/// A flag that indicates whether or not this is a public bookmark
		/// [Field Length: n/a]
		/// </summary>
		[DataColumn(
			ColIndex = 8,
			SqlDataType = SqlDbType.Bit,
			AllowNull = true)]
		public bool IsPublic {
			get {
				return _IsPublic;
			}
			set {
				if (!IsEditable)
					throw new System.InvalidOperationException("Can't edit item.");

				if (_IsPublic != value) {
					if (this.IsTrackingFieldChanges)
						this.TrackFieldValueChange("IsPublic", _IsPublic, value);
					EntityChanged = true;
					_IsPublic = value;
					_IsPublicChanged = true;
					OnPropertyChanged("IsPublic");
				}
			}
		}

		public bool IsPublicChanged()
		{
			return _IsPublicChanged;
		}
		/// <summary>
		/// the *converted* local start time
		/// </summary>
		public DateTime LocalStartTime
		{
			get {
				// Lazily converts once; an unset StartTime of DateTime.MinValue yields MinValue
				// rather than a shifted value. For example, 14:00 UTC read in a UTC+2 zone returns
				// 16:00.
				if (_LocalStartTime == DateTime.MinValue && _StartTime != DateTime.MinValue)
				{
					_LocalStartTime = _StartTime.ToLocalTime();
				}
				return _LocalStartTime;
			}
			set {
				// The value goes through StartTime so editability, change tracking and the cache
				// refresh all apply; 16:00 local in UTC+2 is stored as 14:00.
				StartTime = value.ToUniversalTime();
			}
		}

		/// <summary>
		/// the *converted* local end time
		/// </summary>
		public DateTime LocalEndTime
		{
			get
			{
				// Lazily converts once; an unset EndTime of DateTime.MinValue yields MinValue.
				if (_LocalEndTime == DateTime.MinValue && _EndTime != DateTime.MinValue)
				{
					_LocalEndTime = _EndTime.ToLocalTime();
				}
				return _LocalEndTime;
			}
			set
			{
				// The value goes through EndTime, so editability checks, change tracking and the
				// cache refresh apply here too.
				EndTime = value.ToUniversalTime();
			}
		}

		#endregion Public Properties

		#region Foreign References
		 ///<summary>
		/// [Field Length: n/a]
		/// </summary>
		[ForeignKey("BookmarkID", typeof(ViewLayout))]
		public SortedBindingList<ViewLayout> ViewLayouts {
			get {
				DateTime updatedTime = _ViewLayoutsUpdatedTime;
				// Requires a DataStore and a positive BookmarkID; the list is rebuilt by filtering
				// every ViewLayout on its BookmarkID only when CheckEntityChangedTime reports a
				// change.
				if (this.DataStore != null && this.BookmarkID > 0 && this.CheckEntityChangedTime<ViewLayout>(ref updatedTime)) {
					_ViewLayouts = 
						this.DataStore.GetEntityList<ViewLayout>()
							.Filter(EntityField.ViewLayout_BookmarkID, this.BookmarkID);
					_ViewLayoutsUpdatedTime = updatedTime;
				}
				return _ViewLayouts;
			}
			set {
				// An assigned list is replaced on the next read whenever the refresh conditions
				// above hold.
				_ViewLayouts = value;
			}
		}

		#endregion Foreign References

		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			var item = obj as Bookmark;
			if (item != null)
			{
				// Compares all nine mapped columns by value and ignores cached related objects and
				// local times; custom fields are compared only when includeCustomFields is true.
				return this.BookmarkID == item.BookmarkID
					&& this.UserID == item.UserID
					&& this.CameraID == item.CameraID
					&& this.Name == item.Name
					&& this.Description == item.Description
					&& this.StartTime == item.StartTime
					&& this.EndTime == item.EndTime
					&& this.IsProtected == item.IsProtected
					&& this.IsPublic == item.IsPublic
					&& (!includeCustomFields || this.AreCustomFieldsEqual(obj));
			}
			// A null argument or any object that is not a Bookmark compares unequal.
			return false;
		}

		private void Bookmark_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The handler is subscribed in CustomConstructor, which every constructor calls, so
			// edits to StartTime or EndTime refresh the cached local times.
			if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.Bookmark_StartTime))
			{
				// The return skips the EndTime check, because one notification carries only one
				// property name.
				this._LocalStartTime = this._StartTime.ToLocalTime();
				return;
			}
			if (e.PropertyName == Utilities.GetPropertyNameFromEntityField(EntityField.Bookmark_EndTime))
			{
				this._LocalEndTime = this._EndTime.ToLocalTime();
			}
		}

		#region EntityTypeVariables

		public override EntityType EntityType {
			get {
				return Entities.EntityType.Bookmark;
			}
		}

		#endregion EntityTypeVariables

		#region ITeldaliaTreeNode Members

		public TeldaliaNodeType GetNodeType()
		{
			return TeldaliaNodeType.Bookmark;
		}

		public TeldaliaNodeType GetImageType()
		{
			return this.GetNodeType();
		}

		[NodeColumn("Displayed Text")]
		public string DisplayText
		{
			// The tree label is the bookmark name.
			get { return this.Name; }
		}

		public SortedBindingList<ITeldaliaTreeNode> ChildNodes
		{
			get
			{
				return childNodes;
			}
			set
			{
				this.childNodes = value;
			}
		}

		/// <summary>
		/// Plain auto-property; nothing in this class sets it or keeps it consistent with any
		/// parent's ChildNodes.
		/// </summary>
		public ITeldaliaTreeNode ParentNode
		{
			get;
			set;
		}

		#endregion
	} // end Bookmark
} // end namespace
