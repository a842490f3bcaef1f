/*
 * Maps one SearchVideoAnalysisSettings row to an object that links a video analysis setting, a
 * camera and a user, plus a name and a VAType. Rows arrive through LoadFromDataReader, and the
 * serialization constructor rebuilds objects from GetObjectData output; both write fields
 * directly, so neither raises change flags. Edits go through the property setters. These check
 * IsEditable, record changes when tracking is on, and raise EntityChanged, a per-column flag and a
 * notification. Each foreign key keeps a cached related entity with a refresh time, which the ID
 * setters and ResetRelatedRefreshTimes reset.
 */
using System;
using System.Runtime.Serialization;

using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;

namespace Teldalia.Common.Entities {
	[Serializable]
	[TableName("SearchVideoAnalysisSettings")]
	public class SearchVideoAnalysisSetting : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, ISerializable {
		public const string TypeName = "SearchVideoAnalysisSetting";
		public const int MaxLengthName = 40;
		public override EntityType EntityType {
			get { return EntityType.SearchVideoAnalysisSetting; }
		}

		#region Private Data Fields

		/// <summary>
		/// Each column pairs a backing field with a changed flag. Only the setter raises the flag
		/// and only ResetChangeFlags clears it, so setting a value back to the original leaves the
		/// flag true.
		/// </summary>
		private int _SearchVideoAnalysisSettingID;
		private bool _SearchVideoAnalysisSettingIDChanged;
		private int _VideoAnalysisSettingID;
		private bool _VideoAnalysisSettingIDChanged;
		/// <summary>
		/// Lazily filled cache for the related entity. It is not serialized, so after
		/// deserialization it is null and its refresh time is DateTime.MinValue.
		/// </summary>
		[NonSerialized]
		private VideoAnalysisSetting _VideoAnalysisSetting;
		private DateTime _VideoAnalysisSettingUpdatedTime = DateTime.MinValue;
		private int _CameraID;
		private bool _CameraIDChanged;
		[NonSerialized]
		private Camera _Camera;
		private DateTime _CameraUpdatedTime = DateTime.MinValue;
		private int _UserID;
		private bool _UserIDChanged;
		[NonSerialized]
		private User _User;
		private DateTime _UserUpdatedTime = DateTime.MinValue;
		private string _Name = string.Empty;
		private bool _NameChanged;
		private VAType _VAType;
		private bool _VATypeChanged;
		#endregion
		#region Constructors

		public SearchVideoAnalysisSetting() : base() { CustomConstructor(); }
		public SearchVideoAnalysisSetting(
				int __VideoAnalysisSettingID,
				int __CameraID,
				int? __UserID,
				string __Name,
				VAType? __VAType) : base() {
			// CustomConstructor runs before the arguments are stored, so the arguments override
			// anything it sets in these fields. Fields are written directly, which leaves all
			// change flags false; a null UserID or VAType becomes 0 or the enum's default.
			CustomConstructor();
			_VideoAnalysisSettingID = __VideoAnalysisSettingID;
			_CameraID = __CameraID;
			_UserID = __UserID.GetValueOrDefault();
			_Name = __Name;
			_VAType = __VAType.GetValueOrDefault();
		}
		#endregion

		#region Serialization Constructors

		public SearchVideoAnalysisSetting(SerializationInfo info, StreamingContext context) : base() {
			System.Collections.Generic.Dictionary<string, object> values = new System.Collections.Generic.Dictionary<string, object>();
			SerializationEntry _e;
			SerializationInfoEnumerator _enum = info.GetEnumerator();
			while (_enum.MoveNext()) {
				_e = _enum.Current; values[_e.Name] = _e.Value;
			}
			// Each field has its own try block, so a missing or unconvertible entry leaves that
			// field at its initial value without stopping the rest. Since GetObjectData skips zero
			// IDs and an empty Name, a missing entry restores the same 0 or string.Empty.
			try { if (values.ContainsKey("SearchVideoAnalysisSettingID"))
				this._SearchVideoAnalysisSettingID = (int)Convert.ChangeType(values["SearchVideoAnalysisSettingID"], typeof(int));
			} catch { }
			try { if (values.ContainsKey("VideoAnalysisSettingID"))
				this._VideoAnalysisSettingID = (int)Convert.ChangeType(values["VideoAnalysisSettingID"], typeof(int));
			} catch { }
			try { if (values.ContainsKey("CameraID"))
				this._CameraID = (int)Convert.ChangeType(values["CameraID"], typeof(int));
			} catch { }
			try { if (values.ContainsKey("UserID"))
				this._UserID = (int)Convert.ChangeType(values["UserID"], typeof(int));
			} catch { }
			try { if (values.ContainsKey("Name"))
				this._Name = (string)Convert.ChangeType(values["Name"], typeof(string));
			} catch { }
			try { if (values.ContainsKey("VAType"))
				this._VAType = (VAType)Convert.ChangeType(values["VAType"], typeof(VAType));
			} catch { }
			RestoreCustomObjectData(values);
			// ResetChangeFlags also clears EntityChanged, so its value is restored after it.
			ResetChangeFlags();
			this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Default values are left out: UserID 0 adds no entry, and the constructor above then
			// keeps 0. VAType and EntityChanged are always written, and the constructor reads
			// EntityChanged without checking for it.
			if (_SearchVideoAnalysisSettingID != default(int)) info.AddValue("SearchVideoAnalysisSettingID",_SearchVideoAnalysisSettingID);
			if (_VideoAnalysisSettingID != default(int)) info.AddValue("VideoAnalysisSettingID",_VideoAnalysisSettingID);
			if (_CameraID != default(int)) info.AddValue("CameraID",_CameraID);
			if (_UserID != default(int)) info.AddValue("UserID",_UserID);
			if (_Name != string.Empty) info.AddValue("Name",_Name);
			info.AddValue("VAType",_VAType);
			info.AddValue("EntityChanged", this.EntityChanged);
			GetCustomObjectData(info, context);
		}
		#endregion

		#region Public Properties

		[DataColumn(ColIndex = 0, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
		public int SearchVideoAnalysisSettingID {
			get { return _SearchVideoAnalysisSettingID; }
			// IsEditable is checked before the comparison, so a read-only entity throws even for
			// an unchanged value. The old value goes to TrackFieldValueChange before it is
			// overwritten, and OnPropertyChanged runs last, after all state is updated.
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
				if (_SearchVideoAnalysisSettingID != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("SearchVideoAnalysisSettingID", _SearchVideoAnalysisSettingID, value);
					EntityChanged = true;
					_SearchVideoAnalysisSettingID = value;
					_SearchVideoAnalysisSettingIDChanged = true;
					OnPropertyChanged("SearchVideoAnalysisSettingID");
				}
			}
		}

		public bool SearchVideoAnalysisSettingIDChanged() {
			return _SearchVideoAnalysisSettingIDChanged;
		}

		[DataColumn(ColIndex = 1, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, ForeignType=typeof(VideoAnalysisSetting), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int VideoAnalysisSettingID {
			get { return _VideoAnalysisSettingID; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
				if (_VideoAnalysisSettingID != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("VideoAnalysisSettingID", _VideoAnalysisSettingID, value);
					EntityChanged = true;
					_VideoAnalysisSettingID = value;
					_VideoAnalysisSettingIDChanged = true;
					// Resetting the refresh time means the next VideoAnalysisSetting read passes
					// DateTime.MinValue to CheckEntityChangedTime. An ID of 0 also drops the
					// cached object, because the getter never looks up a non-positive ID.
					_VideoAnalysisSettingUpdatedTime = DateTime.MinValue;  if (value == default(int)) _VideoAnalysisSetting = null;
					OnPropertyChanged("VideoAnalysisSettingID");
				}
			}
		}

		public bool VideoAnalysisSettingIDChanged() {
			return _VideoAnalysisSettingIDChanged;
		}

		[ForeignKey("VideoAnalysisSettingID", typeof(VideoAnalysisSetting))]
		public VideoAnalysisSetting VideoAnalysisSetting {
			// Works on a copy of the refresh time. The entity is fetched only when a DataStore
			// exists, the ID is positive and CheckEntityChangedTime returns true; the copy, as
			// that call updated it, is then stored. Otherwise the cached object, possibly null, is
			// returned.
			get { DateTime _tmpTime = _VideoAnalysisSettingUpdatedTime;
			if (DataStore != null && _VideoAnalysisSettingID > 0 && this.CheckEntityChangedTime<VideoAnalysisSetting>(ref _tmpTime)) {
				_VideoAnalysisSetting = DataStore.FindEntityByID<VideoAnalysisSetting>(_VideoAnalysisSettingID);
				_VideoAnalysisSettingUpdatedTime = _tmpTime;
			}
			return _VideoAnalysisSetting; }
			// Caches the object, then goes through VideoAnalysisSettingID so the editing rules and
			// tracking apply; null sets the ID to 0, which clears the cache again. An object with
			// the current ID leaves the ID setter with nothing to do.
			set { _VideoAnalysisSetting = value; VideoAnalysisSettingID = (value == null) ? default(int) : value.ID; }
		}

		[DataColumn(ColIndex = 2, SqlDataType=System.Data.SqlDbType.Int, AllowNull=false, ForeignType=typeof(Camera), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
		public int CameraID {
			get { return _CameraID; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
				if (_CameraID != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("CameraID", _CameraID, value);
					EntityChanged = true;
					_CameraID = value;
					_CameraIDChanged = true;
					_CameraUpdatedTime = DateTime.MinValue;  if (value == default(int)) _Camera = null;
					OnPropertyChanged("CameraID");
				}
			}
		}

		public bool CameraIDChanged() {
			return _CameraIDChanged;
		}

		[ForeignKey("CameraID", typeof(Camera))]
		public Camera Camera {
			get { DateTime _tmpTime = _CameraUpdatedTime;
			if (DataStore != null && _CameraID > 0 && this.CheckEntityChangedTime<Camera>(ref _tmpTime)) {
				_Camera = DataStore.FindEntityByID<Camera>(_CameraID);
				_CameraUpdatedTime = _tmpTime;
			}
			return _Camera; }
			set { _Camera = value; CameraID = (value == null) ? default(int) : value.ID; }
		}

		[DataColumn(ColIndex = 3, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true, ForeignType=typeof(User), OnUpdate=RelationActions.NoAction, OnDelete=RelationActions.Cascade)]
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

		[DataColumn(ColIndex = 4, SqlDataType=System.Data.SqlDbType.NVarChar, AllowNull=true, FieldLength=40)]
		public string Name {
			get { return _Name; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
				if (_Name != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("Name", _Name, value);
					EntityChanged = true;
					_Name = value;
					_NameChanged = true;
					OnPropertyChanged("Name");
				}
			}
		}

		public bool NameChanged() {
			return _NameChanged;
		}

		[DataColumn(ColIndex = 5, SqlDataType=System.Data.SqlDbType.Int, AllowNull=true)]
		public VAType VAType {
			get { return _VAType; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
				if (_VAType != value) {
					if (IsTrackingFieldChanges) TrackFieldValueChange("VAType", _VAType, value);
					EntityChanged = true;
					_VAType = value;
					_VATypeChanged = true;
					OnPropertyChanged("VAType");
				}
			}
		}

		public bool VATypeChanged() {
			return _VATypeChanged;
		}

		#endregion

		#region OR Mapping Specific

		public override void LoadFromDataReader(System.Data.IDataReader dr) {
			// A missing column or an unexpected type only leaves that field unchanged. Loading
			// writes fields directly, so it sets no change flags and ignores IsEditable.
			try { _SearchVideoAnalysisSettingID = (int)dr["SearchVideoAnalysisSettingID"]; } catch {}
			try { _VideoAnalysisSettingID = (int)dr["VideoAnalysisSettingID"]; } catch {}
			try { _CameraID = (int)dr["CameraID"]; } catch {}
			// Database NULL maps to defaults: UserID 0, Name string.Empty and VAType
			// VAType.Motion.
			try { _UserID = dr["UserID"] == DBNull.Value ? default(int) : (int)dr["UserID"]; } catch {}
			try { _Name = dr["Name"] == DBNull.Value ? string.Empty : (string)dr["Name"]; } catch {}
			try { _VAType = dr["VAType"] == DBNull.Value ? VAType.Motion : (VAType)dr["VAType"]; } catch {}
			CustomLoadFromReader();
		}

		/// <summary>
		/// Drops only the refresh times, not the cached objects; each getter passes
		/// DateTime.MinValue to CheckEntityChangedTime on its next read.
		/// </summary>
		public override void ResetRelatedRefreshTimes() {
			_VideoAnalysisSettingUpdatedTime = DateTime.MinValue;
			_CameraUpdatedTime = DateTime.MinValue;
			_UserUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}

		public override int ID {
			get { return _SearchVideoAnalysisSettingID; }
			set {
				// The ID is accepted only while it is 0 or negative. For example, a new entity at
				// 0 given 17 stores it and calls OnIdChanged(17), and a later set to 18 throws.
				// This path skips IsEditable, change tracking and EntityChanged.
				if (_SearchVideoAnalysisSettingID <= 0) {
					_SearchVideoAnalysisSettingID = value;
					OnIdChanged(value);
				} else {
					throw new InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "SearchVideoAnalysisSetting", "attempt to change ID value");
				}
			}
		}

		public SearchVideoAnalysisSetting Clone() {
			return (SearchVideoAnalysisSetting)base.Clone();
		}

		public override void ResetChangeFlags() {
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags() {
			EntityChanged = false;
			_SearchVideoAnalysisSettingIDChanged = false;
			_VideoAnalysisSettingIDChanged = false;
			_CameraIDChanged = false;
			_UserIDChanged = false;
			_NameChanged = false;
			_VATypeChanged = false;
		}
		#endregion


		#region Public Functions

		public override bool AreFieldsEqual(object obj, bool includeCustomFields) {
			// Returns false for null or any other type. Only column values are compared, so cached
			// related objects and change flags play no part; custom fields count only when
			// includeCustomFields is true.
			SearchVideoAnalysisSetting other = obj as SearchVideoAnalysisSetting;
			if (other == null) return false;
			if (
					SearchVideoAnalysisSettingID != other.SearchVideoAnalysisSettingID ||
					VideoAnalysisSettingID != other.VideoAnalysisSettingID ||
					CameraID != other.CameraID ||
					UserID != other.UserID ||
					Name != other.Name ||
					VAType != other.VAType
					) return false;
			if (includeCustomFields == false) return true;
			return AreCustomFieldsEqual(obj);
		}

		#endregion
	}

}
