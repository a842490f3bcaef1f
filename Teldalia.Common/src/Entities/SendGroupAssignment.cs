/*
 * Maps one SendGroupAssignments row to an object that ties a message send group to a user and a
 * role. LoadFromDataReader and the serialization constructor fill fields without raising change
 * flags. The setters enforce IsEditable and record edits, and ResetChangeFlags clears the flags.
 * Each of the three foreign keys is paired with a cached related entity, which its getter
 * refreshes from the DataStore and its ID setter invalidates.
 */
using System;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities {
	[Serializable]
	[TableName("SendGroupAssignments")]
	public class SendGroupAssignment : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, ISerializable {
		public const string TypeName = "SendGroupAssignment";
		public override EntityType EntityType {
			get { return EntityType.SendGroupAssignment; }
		}

		#region Private Data Fields

		/// <summary>
		/// Every column has a flag that its setter sets on a real change and _ResetChangeFlags
		/// clears; the flags back the public ...Changed() methods.
		/// </summary>
		private int _SendGroupAssignmentID;
		private bool _SendGroupAssignmentIDChanged;
		private int _MessageSendGroupID;
		private bool _MessageSendGroupIDChanged;
		/// <summary>
		/// The related-entity caches are marked NonSerialized, so a deserialized object starts with
		/// them null and their refresh times at DateTime.MinValue.
		/// </summary>
		[NonSerialized]
		private MessageSendGroup _MessageSendGroup;
		private DateTime _MessageSendGroupUpdatedTime = DateTime.MinValue;
		private int _UserID;
		private bool _UserIDChanged;
		[NonSerialized]
		private User _User;
		private DateTime _UserUpdatedTime = DateTime.MinValue;
		private int _RoleID;
		private bool _RoleIDChanged;
		[NonSerialized]
		private Role _Role;
		private DateTime _RoleUpdatedTime = DateTime.MinValue;
		#endregion
		#region Constructors

		public SendGroupAssignment() : base() { CustomConstructor(); }
		public SendGroupAssignment(
				int __MessageSendGroupID,
				int? __UserID,
				int? __RoleID) : base() {
			// Arguments are stored after CustomConstructor and go straight into fields, so they
			// take precedence and no flags are raised. A null UserID or RoleID is stored as 0, the
			// same value a database NULL loads as.
			CustomConstructor();
			_MessageSendGroupID = __MessageSendGroupID;
			_UserID = __UserID.GetValueOrDefault();
			_RoleID = __RoleID.GetValueOrDefault();
		}
		#endregion

		#region Serialization Constructors

		public SendGroupAssignment(SerializationInfo info, StreamingContext context) : base() {
			// Entries go into a dictionary keyed by name, so each field can be looked up on its
			// own and the full set passed to RestoreCustomObjectData.
			System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
			SerializationEntry _e;
			SerializationInfoEnumerator _enum = info.GetEnumerator();
			while (_enum.MoveNext()) {
				_e = _enum.Current; values[_e.Name] = _e.Value;
			}
			// A missing key leaves the field at 0, as when GetObjectData skipped a value that was
			// 0. A failed conversion does the same.
			try { if (values.ContainsKey("SendGroupAssignmentID"))
				this._SendGroupAssignmentID = (int)Convert.ChangeType(values["SendGroupAssignmentID"], typeof(int));
			} catch { }
			try { if (values.ContainsKey("MessageSendGroupID"))
				this._MessageSendGroupID = (int)Convert.ChangeType(values["MessageSendGroupID"], typeof(int));
			} catch { }
			try { if (values.ContainsKey("UserID"))
				this._UserID = (int)Convert.ChangeType(values["UserID"], typeof(int));
			} catch { }
			try { if (values.ContainsKey("RoleID"))
				this._RoleID = (int)Convert.ChangeType(values["RoleID"], typeof(int));
			} catch { }
			RestoreCustomObjectData(values);
			ResetChangeFlags();
			// Throws if the EntityChanged entry is missing. Read after ResetChangeFlags, which
			// would clear it.
			this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Only nonzero IDs are written. For example, an assignment with RoleID 0 produces no
			// RoleID entry, and the constructor above reads it back as 0. EntityChanged is always
			// written, and its reader depends on that.
			if (_SendGroupAssignmentID != default(int)) info.AddValue("SendGroupAssignmentID",_SendGroupAssignmentID);
			if (_MessageSendGroupID != default(int)) info.AddValue("MessageSendGroupID",_MessageSendGroupID);
			if (_UserID != default(int)) info.AddValue("UserID",_UserID);
			if (_RoleID != default(int)) info.AddValue("RoleID",_RoleID);
			info.AddValue("EntityChanged", this.EntityChanged);
			GetCustomObjectData(info, context);
		}
		#endregion

		#region Public Properties

		[DataColumn(ColIndex = 0, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
		public int SendGroupAssignmentID {
			get { return _SendGroupAssignmentID; }
			// The edit guard throws before any comparison. Tracking receives the old value before
			// it is replaced, and the notification is raised only after the field, the flag and
			// EntityChanged are set.
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
				if (_SendGroupAssignmentID != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("SendGroupAssignmentID", _SendGroupAssignmentID, value);
					EntityChanged = true;
					_SendGroupAssignmentID = value;
					_SendGroupAssignmentIDChanged = true;
					OnPropertyChanged("SendGroupAssignmentID");
				}
			}
		}

		public bool SendGroupAssignmentIDChanged() {
			return _SendGroupAssignmentIDChanged;
		}

		[DataColumn(ColIndex = 1, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, ForeignType=typeof(MessageSendGroup), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int MessageSendGroupID {
			get { return _MessageSendGroupID; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
				if (_MessageSendGroupID != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("MessageSendGroupID", _MessageSendGroupID, value);
					EntityChanged = true;
					_MessageSendGroupID = value;
					_MessageSendGroupIDChanged = true;
					// A changed key invalidates the cached MessageSendGroup by resetting its time.
					// A key of 0 nulls the cache outright, since the getter never fetches for IDs
					// of 0 or less.
					_MessageSendGroupUpdatedTime = DateTime.MinValue;  if (value == default(int)) _MessageSendGroup = null;
					OnPropertyChanged("MessageSendGroupID");
				}
			}
		}

		public bool MessageSendGroupIDChanged() {
			return _MessageSendGroupIDChanged;
		}

		[ForeignKey("MessageSendGroupID", typeof(MessageSendGroup))]
		public MessageSendGroup MessageSendGroup {
			// Refetches through DataStore.FindEntityByID only if a store is attached, the ID is
			// positive and CheckEntityChangedTime approves the stored time; the time it writes
			// back through ref is then kept. In every other case the cached value is returned as
			// is.
			get { DateTime _tmpTime = _MessageSendGroupUpdatedTime;
			if (DataStore != null && _MessageSendGroupID > 0 && this.CheckEntityChangedTime<MessageSendGroup>(ref _tmpTime)) {
				_MessageSendGroup = DataStore.FindEntityByID<MessageSendGroup>(_MessageSendGroupID);
				_MessageSendGroupUpdatedTime = _tmpTime;
			}
			return _MessageSendGroup; }
			// The object is cached before MessageSendGroupID is set, so the ID setter's tracking
			// and IsEditable rule apply. Assigning null sets the ID to 0, which clears the cache.
			set { _MessageSendGroup = value; MessageSendGroupID = (value == null) ? default(int) : value.ID; }
		}

		[DataColumn(ColIndex = 2, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true, ForeignType=typeof(User), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int UserID {
			get { return _UserID; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
				if (_UserID != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("UserID", _UserID, value);
					EntityChanged = true;
					_UserID = value;
					_UserIDChanged = true;
					_UserUpdatedTime = DateTime.MinValue;  if (value == default(int)) _User = null;
					OnPropertyChanged("UserID");
				}
			}
		}

		public bool UserIDChanged() {
			return _UserIDChanged;
		}

		[ForeignKey("UserID", typeof(User))]
		public User User {
			get { DateTime _tmpTime = _UserUpdatedTime;
			if (DataStore != null && _UserID > 0 && this.CheckEntityChangedTime<User>(ref _tmpTime)) {
				_User = DataStore.FindEntityByID<User>(_UserID);
				_UserUpdatedTime = _tmpTime;
			}
			return _User; }
			set { _User = value; UserID = (value == null) ? default(int) : value.ID; }
		}

		[DataColumn(ColIndex = 3, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true, ForeignType=typeof(Role), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int RoleID {
			get { return _RoleID; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
				if (_RoleID != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("RoleID", _RoleID, value);
					EntityChanged = true;
					_RoleID = value;
					_RoleIDChanged = true;
					_RoleUpdatedTime = DateTime.MinValue;  if (value == default(int)) _Role = null;
					OnPropertyChanged("RoleID");
				}
			}
		}

		public bool RoleIDChanged() {
			return _RoleIDChanged;
		}

		[ForeignKey("RoleID", typeof(Role))]
		public Role Role {
			get { DateTime _tmpTime = _RoleUpdatedTime;
			if (DataStore != null && _RoleID > 0 && this.CheckEntityChangedTime<Role>(ref _tmpTime)) {
				_Role = DataStore.FindEntityByID<Role>(_RoleID);
				_RoleUpdatedTime = _tmpTime;
			}
			return _Role; }
			set { _Role = value; RoleID = (value == null) ? default(int) : value.ID; }
		}

		#endregion

		#region OR Mapping Specific

		public override void LoadFromDataReader(System.Data.IDataReader dr) {
			try { _SendGroupAssignmentID = (int)dr["SendGroupAssignmentID"]; } catch {}
			try { _MessageSendGroupID = (int)dr["MessageSendGroupID"]; } catch {}
			// The nullable columns UserID and RoleID load DBNull as 0. A column that is absent or
			// of another type leaves its field unchanged.
			try { _UserID = dr["UserID"] == DBNull.Value ? default(int) : (int)dr["UserID"]; } catch {}
			try { _RoleID = dr["RoleID"] == DBNull.Value ? default(int) : (int)dr["RoleID"]; } catch {}
			CustomLoadFromReader();
		}

		/// <summary>
		/// Resets the three refresh times but keeps the cached objects, then calls
		/// ResetCustomRelatedRefreshTimes.
		/// </summary>
		public override void ResetRelatedRefreshTimes() {
			_MessageSendGroupUpdatedTime = DateTime.MinValue;
			_UserUpdatedTime = DateTime.MinValue;
			_RoleUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}

		public override int ID {
			get { return _SendGroupAssignmentID; }
			set {
				// Only an unset ID (0 or below) can be assigned. It goes to the field without
				// IsEditable, tracking or flags, and then OnIdChanged is called. Example: an ID of
				// -1 set to 42 succeeds, while 42 set to 43 throws InvalidRequestException.
				if (_SendGroupAssignmentID <= 0) {
					_SendGroupAssignmentID = value;
					OnIdChanged(value);
				} else {
					throw new InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "SendGroupAssignment", "attempt to change ID value");
				}
			}
		}

		public SendGroupAssignment Clone() {
			return (SendGroupAssignment)base.Clone();
		}

		public override void ResetChangeFlags() {
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags() {
			EntityChanged = false;
			_SendGroupAssignmentIDChanged = false;
			_MessageSendGroupIDChanged = false;
			_UserIDChanged = false;
			_RoleIDChanged = false;
		}
		#endregion


		#region Public Functions

		public override bool AreFieldsEqual(object obj, bool includeCustomFields) {
			// Only the four key columns are compared, through their properties. A null or
			// differently typed object is never equal, and custom fields are consulted only when
			// includeCustomFields is true.
			SendGroupAssignment other = obj as SendGroupAssignment;
			if (other == null) return false;
			if (
					SendGroupAssignmentID != other.SendGroupAssignmentID ||
					MessageSendGroupID != other.MessageSendGroupID ||
					UserID != other.UserID ||
					RoleID != other.RoleID
					) return false;
			if (includeCustomFields == false) return true;
			return AreCustomFieldsEqual(obj);
		}

		#endregion
	}

}
