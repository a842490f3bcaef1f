/*
 * Holds one row of the RecordingSchedules table as an in-memory entity: camera and schedule IDs,
 * recording and event-input switches, an MJPEG frame rate, pre- and post-record values, a
 * priority, and default and deleted marks. Rows arrive through LoadFromDataReader or the
 * serialization constructor. Both write the backing fields directly, so no change flags are
 * raised. Edits through the public setters check IsEditable, skip equal values, set EntityChanged
 * and a per-field flag, and raise PropertyChanged, until ResetChangeFlags clears those flags
 * again. Related Camera, Schedule, ActionItems and EventActions are cached and reloaded from
 * DataStore when CheckEntityChangedTime returns true, and read-only properties derive recording
 * rules and tree text from them.
 */
using System;
using System.Collections.Generic;

using System.Data.SqlClient;

using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;


namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Because the class implements ISerializable, the formatter writes it through GetObjectData
	/// and rebuilds it through the (SerializationInfo, StreamingContext) constructor rather than
	/// copying fields itself.
	/// </summary>
	[Serializable()]
	[TableName("RecordingSchedules")]
	public class RecordingSchedule : TeldaliaBase , INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
	{
		public const string TypeName = "RecordingSchedule";

		public const int LowestDefaultPriority = 100;
		public const int LowestPriority = 50;

		#region Fields
		/// <summary>
		/// Each stored value is paired with a ...Changed flag. Only the public setter raises the
		/// flag, and _ResetChangeFlags clears it. The constructors and LoadFromDataReader assign
		/// the values without touching the flags.
		/// </summary>
		private int _RecordingScheduleID;
		private bool _RecordingScheduleIDChanged;
		private int _CameraID;
		private bool _CameraIDChanged;
		/// <summary>
		/// The cached parent object is not among the values GetObjectData writes. A deserialized
		/// copy starts with null here and a MinValue refresh time, and the Camera getter then loads
		/// the parent from DataStore by CameraID.
		/// </summary>
		[NonSerialized]
		private Camera _Camera;
		private int _ScheduleID;
		private bool _ScheduleIDChanged;
		[NonSerialized]
		private Schedule _Schedule;
		private bool _IsContinuousRecord;
		private bool _IsContinuousRecordChanged;
		private bool _IsAudioRecord;
		private bool _IsAudioRecordChanged;
		private bool _IsVCAMetaRecord;
		private bool _IsVCAMetaRecordChanged;
		private bool _ConserveSpaceContinuous;
		private bool _ConserveSpaceContinuousChanged;
		/// <summary>
		/// This is the only field that starts at a non-default value. GetObjectData omits it only
		/// when it equals 1, and the initializer runs in every constructor, so an omitted entry
		/// reads back as 1.
		/// </summary>
		private int _FrameRateMJPEG = 1;
		private bool _FrameRateMJPEGChanged;
		private bool _HasMotionInput;
		private bool _HasMotionInputChanged;
		private bool _HasSensorInput;
		private bool _HasSensorInputChanged;
		private bool _HasOtherCameraInput;
		private bool _HasOtherCameraInputChanged;
		private bool _HasMetadataInput;
		private bool _HasMetadataInputChanged;
		private bool _ConserveSpaceEvent;
		private bool _ConserveSpaceEventChanged;
		private bool _RaiseAlarm;
		private bool _RaiseAlarmChanged;
		private int _PreRecord;
		private bool _PreRecordChanged;
		private int _PostRecord;
		private bool _PostRecordChanged;
		private int _Priority;
		private bool _PriorityChanged;
		private bool _IsDefault;
		private bool _IsDefaultChanged;
		private bool _IsDeleted;
		private bool _IsDeletedChanged;
		#endregion Fields


		public override EntityType EntityType { get { return EntityType.RecordingSchedule; } }

		#region Constructors
		/// <summary>
		/// Runs only CustomConstructor. All fields keep their initializer values: zero IDs, false
		/// flags and a frame rate of 1.
		/// </summary>
		public RecordingSchedule() 
		{
			CustomConstructor();
		}

		/// <summary>
		/// The assignments come after CustomConstructor, so they overwrite anything it gave these
		/// fields. The ID and IsDeleted are not parameters and stay 0 and false. No change flag or
		/// EntityChanged is set by this constructor.
		/// </summary>
		public RecordingSchedule(int __CameraID,
			int __ScheduleID,
			bool __IsContinuousRecord,
			bool __IsAudioRecord,
			bool __IsVCAMetaRecord,
			bool __ConserveSpaceContinuous,
			int __FrameRateMJPEG,
			bool __HasMotionInput,
			bool __HasSensorInput,
			bool __HasOtherCameraInput,
			bool __HasMetadataInput,
			bool __ConserveSpaceEvent,
			bool __RaiseAlarm,
			int __PreRecord,
			int __PostRecord,
			int __Priority,
			bool __IsDefault)
		{
			CustomConstructor();
			this._CameraID = __CameraID;
			this._ScheduleID = __ScheduleID;
			this._IsContinuousRecord = __IsContinuousRecord;
			this._IsAudioRecord = __IsAudioRecord;
			this._IsVCAMetaRecord = __IsVCAMetaRecord;
			this._ConserveSpaceContinuous = __ConserveSpaceContinuous;
			this._FrameRateMJPEG = __FrameRateMJPEG;
			this._HasMotionInput = __HasMotionInput;
			this._HasSensorInput = __HasSensorInput;
			this._HasOtherCameraInput = __HasOtherCameraInput;
			this._HasMetadataInput = __HasMetadataInput;
			this._ConserveSpaceEvent = __ConserveSpaceEvent;
			this._RaiseAlarm = __RaiseAlarm;
			this._PreRecord = __PreRecord;
			this._PostRecord = __PostRecord;
			this._Priority = __Priority;
			this._IsDefault = __IsDefault;
		}

		/// <summary>
		/// Unlike the other two constructors, this one does not call CustomConstructor. The entries
		/// are first copied into a dictionary, so each value is looked up by name regardless of
		/// stream order, and an absent name is simply skipped.
		/// </summary>
		public RecordingSchedule(SerializationInfo info, StreamingContext context)
		{
			Dictionary<string , object > dictInfo = new Dictionary<string , object >();
			//Retrive data information
			SerializationInfoEnumerator enumInfo = info.GetEnumerator();
			while (enumInfo.MoveNext())
			{
				SerializationEntry entry = enumInfo.Current;
				dictInfo[entry.Name] = entry.Value;
			}

			// Each field is read inside its own try. A missing key leaves the field default, and a
			// value Convert.ChangeType cannot convert is swallowed so the remaining fields still
			// load. For example, a string "7" for CameraID becomes 7, while "x" leaves CameraID at
			// 0.
			try
			{
				if (dictInfo.ContainsKey("RecordingScheduleID"))
					_RecordingScheduleID = (int)Convert.ChangeType(dictInfo["RecordingScheduleID"], typeof(int));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("CameraID"))
					_CameraID = (int)Convert.ChangeType(dictInfo["CameraID"], typeof(int));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("ScheduleID"))
					_ScheduleID = (int)Convert.ChangeType(dictInfo["ScheduleID"], typeof(int));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("IsContinuousRecord"))
					_IsContinuousRecord = (bool)Convert.ChangeType(dictInfo["IsContinuousRecord"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("IsAudioRecord"))
					_IsAudioRecord = (bool)Convert.ChangeType(dictInfo["IsAudioRecord"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("IsVCAMetaRecord"))
					_IsVCAMetaRecord = (bool)Convert.ChangeType(dictInfo["IsVCAMetaRecord"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("ConserveSpaceContinuous"))
					_ConserveSpaceContinuous = (bool)Convert.ChangeType(dictInfo["ConserveSpaceContinuous"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("FrameRateMJPEG"))
					_FrameRateMJPEG = (int)Convert.ChangeType(dictInfo["FrameRateMJPEG"], typeof(int));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("HasMotionInput"))
					_HasMotionInput = (bool)Convert.ChangeType(dictInfo["HasMotionInput"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("HasSensorInput"))
					_HasSensorInput = (bool)Convert.ChangeType(dictInfo["HasSensorInput"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("HasOtherCameraInput"))
					_HasOtherCameraInput = (bool)Convert.ChangeType(dictInfo["HasOtherCameraInput"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("HasMetadataInput"))
					_HasMetadataInput = (bool)Convert.ChangeType(dictInfo["HasMetadataInput"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("ConserveSpaceEvent"))
					_ConserveSpaceEvent = (bool)Convert.ChangeType(dictInfo["ConserveSpaceEvent"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("RaiseAlarm"))
					_RaiseAlarm = (bool)Convert.ChangeType(dictInfo["RaiseAlarm"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("PreRecord"))
					_PreRecord = (int)Convert.ChangeType(dictInfo["PreRecord"], typeof(int));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("PostRecord"))
					_PostRecord = (int)Convert.ChangeType(dictInfo["PostRecord"], typeof(int));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("Priority"))
					_Priority = (int)Convert.ChangeType(dictInfo["Priority"], typeof(int));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("IsDefault"))
					_IsDefault = (bool)Convert.ChangeType(dictInfo["IsDefault"], typeof(bool));
			}
			catch {}
			try
			{
				if (dictInfo.ContainsKey("IsDeleted"))
					_IsDeleted = (bool)Convert.ChangeType(dictInfo["IsDeleted"], typeof(bool));
			}
			catch {}
			
			// Unlike the field entries, EntityChanged is read without a ContainsKey check or try,
			// so a stream lacking it throws KeyNotFoundException. GetObjectData always writes it.
			bool entityChanged = (bool)Convert.ChangeType(dictInfo["EntityChanged"], typeof(bool));
			// The value is assigned before RestoreCustomObjectData so that call runs with the
			// serialized value already in place.
			EntityChanged = entityChanged;

			// The whole dictionary is passed on, including the entries this class has already
			// consumed.
			RestoreCustomObjectData(dictInfo);

			// The per-field change flags start cleared, so a copied entity does not report its
			// fields as edited just because they were set during the copy. EntityChanged is then
			// set back to the value read above.
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}

		/// <summary>
		/// Writes only values that differ from their defaults: zero for ints, false for bools, and
		/// 1 for FrameRateMJPEG. The constructor's ContainsKey checks turn each omitted entry back
		/// into that default. For example, Priority 0 is not written and reads back as 0, while
		/// IsDefault true is written.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_RecordingScheduleID != 0) info.AddValue("RecordingScheduleID", _RecordingScheduleID);
			if (_CameraID != 0) info.AddValue("CameraID", _CameraID);
			if (_ScheduleID != 0) info.AddValue("ScheduleID", _ScheduleID);
            if (_IsContinuousRecord != false) info.AddValue("IsContinuousRecord", _IsContinuousRecord);
            if (_IsAudioRecord != false) info.AddValue("IsAudioRecord", _IsAudioRecord);
            if (_IsVCAMetaRecord != false) info.AddValue("IsVCAMetaRecord", _IsVCAMetaRecord);
            if (_ConserveSpaceContinuous != false) info.AddValue("ConserveSpaceContinuous", _ConserveSpaceContinuous);
			if (_FrameRateMJPEG != 1) info.AddValue("FrameRateMJPEG", _FrameRateMJPEG);
            if (_HasMotionInput != false) info.AddValue("HasMotionInput", _HasMotionInput);
            if (_HasSensorInput != false) info.AddValue("HasSensorInput", _HasSensorInput);
            if (_HasOtherCameraInput != false) info.AddValue("HasOtherCameraInput", _HasOtherCameraInput);
            if (_HasMetadataInput != false) info.AddValue("HasMetadataInput", _HasMetadataInput);
            if (_ConserveSpaceEvent != false) info.AddValue("ConserveSpaceEvent", _ConserveSpaceEvent);
            if (_RaiseAlarm != false) info.AddValue("RaiseAlarm", _RaiseAlarm);
			if (_PreRecord != 0) info.AddValue("PreRecord", _PreRecord);
			if (_PostRecord != 0) info.AddValue("PostRecord", _PostRecord);
			if (_Priority != 0) info.AddValue("Priority", _Priority);
            if (_IsDefault != false) info.AddValue("IsDefault", _IsDefault);
            if (_IsDeleted != false) info.AddValue("IsDeleted", _IsDeleted);
			
			// This entry is always written, whatever its value, because the deserialization
			// constructor requires it.
			info.AddValue("EntityChanged", EntityChanged);

			// Custom values are added after the standard ones, under names chosen by
			// GetCustomObjectData.
			GetCustomObjectData(info, context);
		}

		/// <summary>
		/// Int columns are cast straight from the reader, which only succeeds for a boxed Int32. A
		/// DBNull or other type throws InvalidCastException, which is caught, and the field keeps
		/// its previous value. Bit columns map DBNull to false; otherwise Convert.ToBoolean accepts
		/// a bool or a number. A failed column lookup is also caught. Fields are written directly,
		/// so neither EntityChanged nor any change flag is set.
		/// </summary>
		public override void LoadFromDataReader(System.Data.IDataReader dr)
		{
			try
			{
				this._RecordingScheduleID = (int)dr["RecordingScheduleID"];

			}
			catch { }
			try
			{
				this._CameraID = (int)dr["CameraID"];

			}
			catch { }
			try
			{
				this._ScheduleID = (int)dr["ScheduleID"];

			}
			catch { }
			try
			{
				this._IsContinuousRecord = dr["IsContinuousRecord"] != DBNull.Value && Convert.ToBoolean(dr["IsContinuousRecord"]);

			}
			catch { }
			try
			{
				this._IsAudioRecord = dr["IsAudioRecord"] != DBNull.Value && Convert.ToBoolean(dr["IsAudioRecord"]);

			}
			catch { }
			try
			{
				this._IsVCAMetaRecord = dr["IsVCAMetaRecord"] != DBNull.Value && Convert.ToBoolean(dr["IsVCAMetaRecord"]);

			}
			catch { }
			try
			{
				this._ConserveSpaceContinuous = dr["ConserveSpaceContinuous"] != DBNull.Value && Convert.ToBoolean(dr["ConserveSpaceContinuous"]);

			}
			catch { }
			try
			{
				this._FrameRateMJPEG = (int)dr["FrameRateMJPEG"];

			}
			catch { }
			try
			{
				this._HasMotionInput = dr["HasMotionInput"] != DBNull.Value && Convert.ToBoolean(dr["HasMotionInput"]);

			}
			catch { }
			try
			{
				this._HasSensorInput = dr["HasSensorInput"] != DBNull.Value && Convert.ToBoolean(dr["HasSensorInput"]);

			}
			catch { }
			try
			{
				this._HasOtherCameraInput = dr["HasOtherCameraInput"] != DBNull.Value && Convert.ToBoolean(dr["HasOtherCameraInput"]);

			}
			catch { }
			try
			{
				this._HasMetadataInput = dr["HasMetadataInput"] != DBNull.Value && Convert.ToBoolean(dr["HasMetadataInput"]);

			}
			catch { }
			try
			{
				this._ConserveSpaceEvent = dr["ConserveSpaceEvent"] != DBNull.Value && Convert.ToBoolean(dr["ConserveSpaceEvent"]);

			}
			catch { }
			try
			{
				this._RaiseAlarm = dr["RaiseAlarm"] != DBNull.Value && Convert.ToBoolean(dr["RaiseAlarm"]);

			}
			catch { }
			try
			{
				this._PreRecord = (int)dr["PreRecord"];

			}
			catch { }
			try
			{
				this._PostRecord = (int)dr["PostRecord"];

			}
			catch { }
			try
			{
				this._Priority = (int)dr["Priority"];

			}
			catch { }
			try
			{
				this._IsDefault = dr["IsDefault"] != DBNull.Value && Convert.ToBoolean(dr["IsDefault"]);

			}
			catch { }
			try
			{
				this._IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]);

			}
			catch { }
			
            // Runs after every column has been attempted, whether or not each one loaded.
            CustomLoadFromReader();
			
		}

        /// <summary>
        /// Resets only the Camera and Schedule refresh times to MinValue. The ActionItems and
        /// EventActions times are left as they are.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
		{
		    this._CameraUpdatedTime = DateTime.MinValue;
		    this._ScheduleUpdatedTime = DateTime.MinValue;

            ResetCustomRelatedRefreshTimes();
		}

		#endregion Constructors

		#region Public Properties

		/// <summary>
		/// The setter allows one assignment. Once the ID is positive, any set throws
		/// InvalidRequestException, even with the same value. For example, 0 to 57 succeeds, then
		/// 57 to 58 or 57 to 57 throws. Zero or negative IDs can still be replaced. This path skips
		/// IsEditable, the change flag, EntityChanged and PropertyChanged, and calls OnIdChanged
		/// instead.
		/// </summary>
		public override int ID
		{
			get { return this._RecordingScheduleID; }
			set
			{
				if (this._RecordingScheduleID > 0)
				{
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "RecordingSchedule", "attempt to change ID value");
				}
				else
				{
                    this._RecordingScheduleID = value;
                    OnIdChanged(value);
				}
			}
		}

		/// <summary>
		/// Unlike ID, this setter has no one-time rule. It goes through the IsEditable check and
		/// change tracking like any other column.
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int RecordingScheduleID
		{
			get { return this._RecordingScheduleID; }
			set
			{
				// The editability check comes before the equality test, so even assigning the
				// current value to a non-editable entity throws.
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				// An equal value returns without tracking or notifying, so EntityChanged and the
				// field flag only rise on a real change.
				if (this._RecordingScheduleID != value)
				{
					// TrackFieldValueChange is called before the field is overwritten, so it still
					// receives the old value alongside the new one.
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("RecordingScheduleID", this._RecordingScheduleID, value);
					EntityChanged = true;
					this._RecordingScheduleID = value;
					this._RecordingScheduleIDChanged = true;
					OnPropertyChanged("RecordingScheduleID");
				}
			}
		}

		/// <summary>
		/// Returns true from the first real change made through the setter until ResetChangeFlags
		/// runs. Values from loaders or constructors never raise it.
		/// </summary>
		public bool RecordingScheduleIDChanged()
		{
			return this._RecordingScheduleIDChanged;
		}

		/// <summary>
		/// Foreign key to Camera, with cascade on delete and no action on update, per the column
		/// attribute.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, ForeignType = typeof(Camera), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int CameraID
		{
			get { return this._CameraID; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._CameraID != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("CameraID", this._CameraID, value);
					EntityChanged = true;
					this._CameraID = value;
					this._CameraIDChanged = true;
					// Resetting the refresh time means the Camera getter's CheckEntityChangedTime
					// comparison starts again from MinValue for the new ID.
					this._CameraUpdatedTime = DateTime.MinValue;
					// The Camera getter only fetches for IDs above 0. Without clearing the cache
					// here, a CameraID of 0 would still return the previously loaded camera.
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

		[DataColumn(ColIndex = 2, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, ForeignType = typeof(Schedule), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int ScheduleID
		{
			get { return this._ScheduleID; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._ScheduleID != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("ScheduleID", this._ScheduleID, value);
					EntityChanged = true;
					this._ScheduleID = value;
					this._ScheduleIDChanged = true;
					// Same as CameraID: the Schedule refresh time restarts from MinValue for the
					// new ID.
					this._ScheduleUpdatedTime = DateTime.MinValue;
					// The Schedule getter never fetches for ID 0, so the cache is cleared here to
					// avoid returning the old schedule.
					if (value == 0)
						this._Schedule = null;
					OnPropertyChanged("ScheduleID");
				}
			}
		}

		public bool ScheduleIDChanged()
		{
			return this._ScheduleIDChanged;
		}

		/// <summary>
		/// DefaultValueAttribute only describes a default to tools. It does not assign the field,
		/// which gets false from the language default.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 3, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		public bool IsContinuousRecord
		{
			get { return this._IsContinuousRecord; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._IsContinuousRecord != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("IsContinuousRecord", this._IsContinuousRecord, value);
					EntityChanged = true;
					this._IsContinuousRecord = value;
					this._IsContinuousRecordChanged = true;
					OnPropertyChanged("IsContinuousRecord");
				}
			}
		}

		public bool IsContinuousRecordChanged()
		{
			return this._IsContinuousRecordChanged;
		}

		[DataColumn(ColIndex = 4, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		[DefaultValue(typeof(bool), "false")]
		public bool IsAudioRecord
		{
			get { return this._IsAudioRecord; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._IsAudioRecord != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("IsAudioRecord", this._IsAudioRecord, value);
					EntityChanged = true;
					this._IsAudioRecord = value;
					this._IsAudioRecordChanged = true;
					OnPropertyChanged("IsAudioRecord");
				}
			}
		}

		public bool IsAudioRecordChanged()
		{
			return this._IsAudioRecordChanged;
		}

		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 5, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		public bool IsVCAMetaRecord
		{
			get { return this._IsVCAMetaRecord; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._IsVCAMetaRecord != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("IsVCAMetaRecord", this._IsVCAMetaRecord, value);
					EntityChanged = true;
					this._IsVCAMetaRecord = value;
					this._IsVCAMetaRecordChanged = true;
					OnPropertyChanged("IsVCAMetaRecord");
				}
			}
		}

		public bool IsVCAMetaRecordChanged()
		{
			return this._IsVCAMetaRecordChanged;
		}

		[DataColumn(ColIndex = 6, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		[DefaultValue(typeof(bool), "false")]
		public bool ConserveSpaceContinuous
		{
			get { return this._ConserveSpaceContinuous; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._ConserveSpaceContinuous != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("ConserveSpaceContinuous", this._ConserveSpaceContinuous, value);
					EntityChanged = true;
					this._ConserveSpaceContinuous = value;
					this._ConserveSpaceContinuousChanged = true;
					OnPropertyChanged("ConserveSpaceContinuous");
				}
			}
		}

		public bool ConserveSpaceContinuousChanged()
		{
			return this._ConserveSpaceContinuousChanged;
		}

		/// <summary>
		/// The declared default of 1 matches the field initializer and the value GetObjectData
		/// skips.
		/// </summary>
		[DataColumn(ColIndex = 7, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false)]
		[DefaultValue(typeof(int), "1")]
		public int FrameRateMJPEG
		{
			get { return this._FrameRateMJPEG; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._FrameRateMJPEG != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("FrameRateMJPEG", this._FrameRateMJPEG, value);
					EntityChanged = true;
					this._FrameRateMJPEG = value;
					this._FrameRateMJPEGChanged = true;
					OnPropertyChanged("FrameRateMJPEG");
				}
			}
		}

		public bool FrameRateMJPEGChanged()
		{
			return this._FrameRateMJPEGChanged;
		}

		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 8, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		public bool HasMotionInput
		{
			get { return this._HasMotionInput; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._HasMotionInput != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("HasMotionInput", this._HasMotionInput, value);
					EntityChanged = true;
					this._HasMotionInput = value;
					this._HasMotionInputChanged = true;
					OnPropertyChanged("HasMotionInput");
				}
			}
		}

		public bool HasMotionInputChanged()
		{
			return this._HasMotionInputChanged;
		}

		[DataColumn(ColIndex = 9, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		[DefaultValue(typeof(bool), "false")]
		public bool HasSensorInput
		{
			get { return this._HasSensorInput; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._HasSensorInput != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("HasSensorInput", this._HasSensorInput, value);
					EntityChanged = true;
					this._HasSensorInput = value;
					this._HasSensorInputChanged = true;
					OnPropertyChanged("HasSensorInput");
				}
			}
		}

		public bool HasSensorInputChanged()
		{
			return this._HasSensorInputChanged;
		}

		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 10, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		public bool HasOtherCameraInput
		{
			get { return this._HasOtherCameraInput; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._HasOtherCameraInput != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("HasOtherCameraInput", this._HasOtherCameraInput, value);
					EntityChanged = true;
					this._HasOtherCameraInput = value;
					this._HasOtherCameraInputChanged = true;
					OnPropertyChanged("HasOtherCameraInput");
				}
			}
		}

		public bool HasOtherCameraInputChanged()
		{
			return this._HasOtherCameraInputChanged;
		}

		[DataColumn(ColIndex = 11, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		[DefaultValue(typeof(bool), "false")]
		public bool HasMetadataInput
		{
			get { return this._HasMetadataInput; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._HasMetadataInput != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("HasMetadataInput", this._HasMetadataInput, value);
					EntityChanged = true;
					this._HasMetadataInput = value;
					this._HasMetadataInputChanged = true;
					OnPropertyChanged("HasMetadataInput");
				}
			}
		}

		public bool HasMetadataInputChanged()
		{
			return this._HasMetadataInputChanged;
		}

		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 12, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		public bool ConserveSpaceEvent
		{
			get { return this._ConserveSpaceEvent; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._ConserveSpaceEvent != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("ConserveSpaceEvent", this._ConserveSpaceEvent, value);
					EntityChanged = true;
					this._ConserveSpaceEvent = value;
					this._ConserveSpaceEventChanged = true;
					OnPropertyChanged("ConserveSpaceEvent");
				}
			}
		}

		public bool ConserveSpaceEventChanged()
		{
			return this._ConserveSpaceEventChanged;
		}

		[DataColumn(ColIndex = 13, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		[DefaultValue(typeof(bool), "false")]
		public bool RaiseAlarm
		{
			get { return this._RaiseAlarm; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._RaiseAlarm != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("RaiseAlarm", this._RaiseAlarm, value);
					EntityChanged = true;
					this._RaiseAlarm = value;
					this._RaiseAlarmChanged = true;
					OnPropertyChanged("RaiseAlarm");
				}
			}
		}

		public bool RaiseAlarmChanged()
		{
			return this._RaiseAlarmChanged;
		}

		[DataColumn(ColIndex = 14, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false)]
		[DefaultValue(typeof(int), "0")]
		public int PreRecord
		{
			get { return this._PreRecord; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._PreRecord != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("PreRecord", this._PreRecord, value);
					EntityChanged = true;
					this._PreRecord = value;
					this._PreRecordChanged = true;
					OnPropertyChanged("PreRecord");
				}
			}
		}

		public bool PreRecordChanged()
		{
			return this._PreRecordChanged;
		}

		/// <summary>
		/// Unlike PreRecord, this column has no DefaultValue attribute. The field still starts at 0
		/// and is omitted from serialization at 0.
		/// </summary>
		[DataColumn(ColIndex = 15, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false)]
		public int PostRecord
		{
			get { return this._PostRecord; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._PostRecord != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("PostRecord", this._PostRecord, value);
					EntityChanged = true;
					this._PostRecord = value;
					this._PostRecordChanged = true;
					OnPropertyChanged("PostRecord");
				}
			}
		}

		public bool PostRecordChanged()
		{
			return this._PostRecordChanged;
		}

		[DataColumn(ColIndex = 16, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false)]
		public int Priority
		{
			get { return this._Priority; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._Priority != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("Priority", this._Priority, value);
					EntityChanged = true;
					this._Priority = value;
					this._PriorityChanged = true;
					OnPropertyChanged("Priority");
				}
			}
		}

		public bool PriorityChanged()
		{
			return this._PriorityChanged;
		}

		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 17, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		public bool IsDefault
		{
			get { return this._IsDefault; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._IsDefault != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("IsDefault", this._IsDefault, value);
					EntityChanged = true;
					this._IsDefault = value;
					this._IsDefaultChanged = true;
					OnPropertyChanged("IsDefault");
				}
			}
		}

		public bool IsDefaultChanged()
		{
			return this._IsDefaultChanged;
		}

		/// <summary>
		/// Setting this flag only changes the field, the change flag and EntityChanged. Nothing in
		/// this class filters or removes entities marked as deleted.
		/// </summary>
		[DataColumn(ColIndex = 18, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
		[DefaultValue(typeof(bool), "false")]
		public bool IsDeleted
		{
			get { return this._IsDeleted; }
			set
			{
				if (!IsEditable)
					throw new InvalidOperationException("Can't edit item.");
				if (this._IsDeleted != value)
				{
					if (IsTrackingFieldChanges)
						TrackFieldValueChange("IsDeleted", this._IsDeleted, value);
					EntityChanged = true;
					this._IsDeleted = value;
					this._IsDeletedChanged = true;
					OnPropertyChanged("IsDeleted");
				}
			}
		}

		public bool IsDeletedChanged()
		{
			return this._IsDeletedChanged;
		}

		#endregion Public Properties

		#region Clone
		/// <summary>
		/// Clone is used to create a duplicate copy of the object.
		/// </summary>
        public new RecordingSchedule Clone()
		{
            // The cast throws InvalidCastException unless base.Clone returns a RecordingSchedule
            // instance. The new modifier hides the base method, so callers holding a base-typed
            // reference get the base return type.
            return (RecordingSchedule)base.Clone();
		}

		#endregion Clone

		#region ResetChangeFlags
		/// <summary>
		/// ResetChangeFlags is used to reset all field change flags.
		/// </summary>
        public override void ResetChangeFlags()
		{
			// Standard flags are cleared first, then ResetCustomChangeFlags clears whatever custom
			// state derived code tracks.
			this._ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		/// <summary>
		/// Clears EntityChanged along with all nineteen column flags. Callers that need to keep
		/// EntityChanged, like the deserialization constructor, must assign it again afterwards.
		/// </summary>
		private void _ResetChangeFlags()
		{
			EntityChanged = false;

			this._RecordingScheduleIDChanged = false;
			this._CameraIDChanged = false;
			this._ScheduleIDChanged = false;
			this._IsContinuousRecordChanged = false;
			this._IsAudioRecordChanged = false;
			this._IsVCAMetaRecordChanged = false;
			this._ConserveSpaceContinuousChanged = false;
			this._FrameRateMJPEGChanged = false;
			this._HasMotionInputChanged = false;
			this._HasSensorInputChanged = false;
			this._HasOtherCameraInputChanged = false;
			this._HasMetadataInputChanged = false;
			this._ConserveSpaceEventChanged = false;
			this._RaiseAlarmChanged = false;
			this._PreRecordChanged = false;
			this._PostRecordChanged = false;
			this._PriorityChanged = false;
			this._IsDefaultChanged = false;
			this._IsDeletedChanged = false;
			
		}
		#endregion ResetChangeFlags

        #region Field Track Fields

        /// <summary>
        /// Refresh times start at MinValue and are passed by reference to CheckEntityChangedTime by
        /// the related-entity getters.
        /// </summary>
        private System.DateTime _CameraUpdatedTime = System.DateTime.MinValue;
        private System.DateTime _ScheduleUpdatedTime = System.DateTime.MinValue;

		/// <summary>
		/// Both lists start empty rather than null, so their getters return a usable list before
		/// any DataStore is attached or while the ID is 0.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();
		private System.DateTime _ActionItemsUpdatedTime = System.DateTime.MinValue;
		[NonSerialized]
		private SortedBindingList<EventAction> _EventActions = new SortedBindingList<EventAction>();
		private System.DateTime _EventActionsUpdatedTime = System.DateTime.MinValue;

		#endregion Field Track Fields
        #region Related Entities

		#region FK_CameraRecordingSchedule
		/// <summary>
		/// <para>
		///Return Camera parent entity, having RecordingScheduleID as its child entity
		///</para>
		///</summary>
		[ForeignKey("CameraID", typeof(Camera))]
		public Camera Camera
		{
			get
			{
                // The time is copied into a local so the field only advances together with a
                // reload. If CheckEntityChangedTime returns false, any change it made to the local
                // is dropped.
                var storedTime = this._CameraUpdatedTime;
                // Without a DataStore or with a CameraID of 0, the cached value is returned as it
                // is. For a fresh entity that is null unless the setter assigned an object.
                if (this.DataStore != null && this._CameraID > 0 && this.CheckEntityChangedTime<Camera>(ref storedTime))
				{
                    this._Camera = this.DataStore.FindEntityByID<Camera>(this._CameraID);
                    this._CameraUpdatedTime = storedTime;
				}
                return this._Camera;
			}
			set
            {
                // The object is cached before CameraID is set. The CameraID setter only clears the
                // cache when the ID becomes 0, so an assigned camera stays cached. For example,
                // assigning a camera with ID 12 keeps it and sets CameraID to 12, while assigning
                // null sets CameraID to 0 and clears the cache.
                this._Camera = value;
                this.CameraID = (value == null) ? 0 : value.ID;   
            }
		}

		#endregion FK_CameraRecordingSchedule

		#region FK_RecordingScheduleSchedule
		/// <summary>
		/// <para>
		///Return Schedule parent entity, having RecordingScheduleID as its child entity
		///</para>
		///</summary>
		[ForeignKey("ScheduleID", typeof(Schedule))]
		public Schedule Schedule
		{
			get
			{
                var storedTime = this._ScheduleUpdatedTime;
                if (this.DataStore != null && this._ScheduleID > 0 && this.CheckEntityChangedTime<Schedule>(ref storedTime))
				{
                    this._Schedule = this.DataStore.FindEntityByID<Schedule>(this._ScheduleID);
                    this._ScheduleUpdatedTime = storedTime;
				}
                return this._Schedule;
			}
			set
            {
                // Same order as the Camera setter: cache first, then ScheduleID, which clears the
                // cache and resets the refresh time only for null.
                this._Schedule = value;
                this.ScheduleID = (value == null) ? 0 : value.ID;   
            }
		}

		#endregion FK_RecordingScheduleSchedule

		#region ActionItem
		/// <summary>
		/// <para>
		///Required ActionItem for RecordingScheduleID.
		/// </para>
		///</summary>
		[ForeignKey("RecordingScheduleID", typeof(ActionItem))]
		public SortedBindingList<ActionItem> ActionItems
		{
			get
			{
                var storedTime = this._ActionItemsUpdatedTime;
                if (this.DataStore != null && this._RecordingScheduleID > 0 && this.CheckEntityChangedTime<ActionItem>(ref storedTime))
				{
                    // Reloads by filtering the full ActionItem list from DataStore on this
                    // entity's RecordingScheduleID, replacing the cached list.
                    this._ActionItems = this.DataStore.GetEntityList<ActionItem>().Filter(EntityField.ActionItem_RecordingScheduleID, this._RecordingScheduleID);
                    this._ActionItemsUpdatedTime = storedTime;
				}
                return this._ActionItems;
			}
			set
			{
                // Replaces the cache without touching the refresh time, so a later get can
                // overwrite this list whenever CheckEntityChangedTime returns true.
                this._ActionItems = value;
			}
		}

		#endregion ActionItem

		#region EventAction
		/// <summary>
		/// <para>
		///Required EventAction for RecordingScheduleID.
		/// </para>
		///</summary>
		[ForeignKey("RecordingScheduleID", typeof(EventAction))]
		public SortedBindingList<EventAction> EventActions
		{
			get
			{
                var storedTime = this._EventActionsUpdatedTime;
                if (this.DataStore != null && this._RecordingScheduleID > 0 && this.CheckEntityChangedTime<EventAction>(ref storedTime))
				{
                    // Same reload rule as ActionItems, filtering the EventAction list on this
                    // entity's ID.
                    this._EventActions = this.DataStore.GetEntityList<EventAction>().Filter(EntityField.EventAction_RecordingScheduleID, this._RecordingScheduleID);
                    this._EventActionsUpdatedTime = storedTime;
				}
                return this._EventActions;
			}
			set
			{
                // As with ActionItems, the assigned list can be replaced by the next reload.
                this._EventActions = value;
			}
		}

		#endregion EventAction

        #endregion Related Entities

        /// <summary>
        /// Compares all nineteen columns through their properties and stops at the first
        /// difference. A null argument or one that is not a RecordingSchedule gives false. Cached
        /// parents and lists are not compared.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            RecordingSchedule rhsObj = obj as RecordingSchedule;
            if (rhsObj != null) {
                if (this.RecordingScheduleID != rhsObj.RecordingScheduleID)
                    return false;
                if (this.CameraID != rhsObj.CameraID)
                    return false;
                if (this.ScheduleID != rhsObj.ScheduleID)
                    return false;
                if (this.IsContinuousRecord != rhsObj.IsContinuousRecord)
                    return false;
                if (this.IsAudioRecord != rhsObj.IsAudioRecord)
                    return false;
                if (this.IsVCAMetaRecord != rhsObj.IsVCAMetaRecord)
                    return false;
                if (this.ConserveSpaceContinuous != rhsObj.ConserveSpaceContinuous)
                    return false;
                if (this.FrameRateMJPEG != rhsObj.FrameRateMJPEG)
                    return false;
                if (this.HasMotionInput != rhsObj.HasMotionInput)
                    return false;
                if (this.HasSensorInput != rhsObj.HasSensorInput)
                    return false;
                if (this.HasOtherCameraInput != rhsObj.HasOtherCameraInput)
                    return false;
                if (this.HasMetadataInput != rhsObj.HasMetadataInput)
                    return false;
                if (this.ConserveSpaceEvent != rhsObj.ConserveSpaceEvent)
                    return false;
                if (this.RaiseAlarm != rhsObj.RaiseAlarm)
                    return false;
                if (this.PreRecord != rhsObj.PreRecord)
                    return false;
                if (this.PostRecord != rhsObj.PostRecord)
                    return false;
                if (this.Priority != rhsObj.Priority)
                    return false;
                if (this.IsDefault != rhsObj.IsDefault)
                    return false;
                if (this.IsDeleted != rhsObj.IsDeleted)
                    return false;

                // When custom fields are excluded, matching columns alone make the result true.
                // Otherwise AreCustomFieldsEqual decides.
                if (!includeCustomFields)
                    return true;
                //Compare Custom Fields
                return this.AreCustomFieldsEqual(obj);

            }
            return false;
        }


        /// <summary>
        /// Reading this goes through the Schedule getter, so it can trigger a reload from
        /// DataStore. It returns an empty string when no schedule resolves.
        /// </summary>
        public string ScheduleName
        {
            get 
            {
                if(this.Schedule == null)
                    return "";
                return this.Schedule.ScheduleName;
            }
        }

        /// <summary>
        /// Takes the time zone of the camera's device, or an empty string when either the camera or
        /// its device is not available.
        /// </summary>
        public string TimeZone
        {
            get
            {
                if (this.Camera != null && this.Camera.Device != null)
                    return this.Camera.Device.TimeZone;
                return "";
            }
        }

        /// <summary>
        /// True only when the resolved camera's ActiveRecordingScheduleID equals this entity's ID.
        /// With no camera it is false.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return this.Camera != null && this.ID == this.Camera.ActiveRecordingScheduleID;
            }
        }

        public Alarm Alarm
        {
            get
            {
                // Looks up the first action item whose action type is TriggerAlarm and returns
                // that item's alarm, or null when no such item exists.
                ActionItem rowActionItem = this.ActionItems.Find(EntityField.ActionItem_ActionTypeID, (int)ActionTypeEnum.TriggerAlarm); //Because we know there will be only one 

                if (rowActionItem != null)
                    return rowActionItem.Alarm;
                return null;
            }
        }


        /// <summary>
        /// Example: with IsContinuousRecord false and all four event inputs false, this is true.
        /// Turning on HasSensorInput alone makes it false.
        /// </summary>
        public bool IsNoRecording
        {
            get { return !this.IsContinuousRecord && !this.HasAnyEventInputs; }
        }

        /// <summary>
        /// Any one of the four input flags is enough. HasOtherCameraInput counts here, unlike in
        /// CanRaiseAlarm.
        /// </summary>
        public bool HasAnyEventInputs
        {
            get { return this.HasMotionInput || this.HasSensorInput || this.HasMetadataInput || this.HasOtherCameraInput; }
        }

        /// <summary>
        /// Leaves out HasOtherCameraInput but adds IsMovableDevice, so a schedule whose only input
        /// is another camera cannot raise an alarm unless its device is movable.
        /// </summary>
        public bool CanRaiseAlarm
        {
            get { return this.HasMotionInput || this.HasSensorInput || this.HasMetadataInput || this.IsMovableDevice; }
        }

        /// <summary>
        /// True when either conserve-space flag is set. Example: ConserveSpaceContinuous false with
        /// ConserveSpaceEvent true gives true.
        /// </summary>
        public bool UseableFrameRateMJPEG
        {
            get { return this.ConserveSpaceContinuous || this.ConserveSpaceEvent; }
        }

        /// <summary>
        /// Needs event recording without continuous recording. Example: IsContinuousRecord true
        /// gives false regardless of inputs, while false with HasMotionInput true gives true.
        /// </summary>
        public bool UseableConserveSpaceEvent
        {
            get { return !this.IsContinuousRecord && this.HasAnyEventInputs; }
        }

        public bool IsMovableDevice
        {
            get
            {
                // An unresolved camera or device yields false rather than an error, so
                // CanRaiseAlarm then depends only on the input flags.
                if (this.Camera == null || this.Camera.Device == null)
                    return false;   //Can't determine

                if (this.Camera.Device.DeviceModel.DeviceTypeEnum== DeviceTypeEnum.MovableDevice)
                    return true;
                return false;
            }
        }


		#region ITeldaliaTreeNode

		/// <summary>
		/// Each instance reports the same RecordingSchedule node type.
		/// </summary>
		public TeldaliaNodeType GetNodeType()
		{
            return TeldaliaNodeType.RecordingSchedule;
		}

		/// <summary>
		/// The image type reuses the node type, so both always match.
		/// </summary>
		public TeldaliaNodeType GetImageType()
		{
			return GetNodeType();
		}

		/// <summary>
		/// Shows the linked schedule's text, or an empty string when the schedule cannot be
		/// resolved. Reading it may therefore reload the schedule.
		/// </summary>
		public string DisplayText
		{
			get
			{
			    if (this.Schedule == null)
			        return "";
			    return this.Schedule.DisplayText;
			}
		}


        /// <summary>
        /// This node is a leaf. The getter always returns null and the setter discards its value.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
		{
			get { return null; }
			set { }
		}

		/// <summary>
		/// This class never assigns ParentNode. GetObjectData does not write it, so a deserialized
		/// copy starts with null.
		/// </summary>
		public ITeldaliaTreeNode ParentNode
		{
			get;
			set;
		}

		#endregion ITeldaliaTreeNode
        }
}
