/*
 * Maps one row of the AlarmStatus table onto an editable, change-tracked entity. Values enter
 * through LoadFromDataReader or the serialization constructor, and GetObjectData writes the three
 * columns back, omitting default values. Setters check IsEditable, record old and new values when
 * tracking is on, set EntityChanged and a per-field flag, then raise PropertyChanged until
 * ResetChangeFlags clears them. Resource and FailureChecks are loaded lazily from DataStore and
 * reloaded when CheckEntityChangedTime returns true, while AlarmStatusName is fetched once and
 * kept until its resource ID changes.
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
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Entities
{
	/// <summary>Entity class which represents the AlarmStatus table.</summary>
	[Serializable]
	[TableName("AlarmStatus")]
	public class AlarmStatus : TeldaliaBase, IEditableResource, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName = "AlarmStatus";

		/// <summary>
		/// Not serialized, so a deserialized copy starts at MinValue and the first Resource read
		/// asks the store again.
		/// </summary>
		[NonSerialized]
		private DateTime _ResourceUpdatedTime = DateTime.MinValue;

		[NonSerialized]
		private Resource _Resource;

		private int _AlarmStatusID;
		private bool _AlarmStatusIDChanged;
		
		private int _AlarmStatusNameResID;
		private bool _AlarmStatusNameResIDChanged;
		
		/// <summary>
		/// Cached localized name; it has no time mark, so once filled it stays until
		/// AlarmStatusNameResID is set to a different value.
		/// </summary>
		private string _AlarmStatusName = string.Empty;
		private bool _IsDeleted;
		private bool _IsDeletedChanged;
		
		/// <summary>
		/// Clearing the Resource mark before the base marks makes the next Resource read compare
		/// against MinValue.
		/// </summary>
		protected override void ResetCustomRelatedRefreshTimes()
		{
			_ResourceUpdatedTime = DateTime.MinValue;
			base.ResetCustomRelatedRefreshTimes();
		}

		[ForeignKey("AlarmStatusNameResID", typeof(Resource))]
		public Resource Resource
		{
			get
			{
				// Works on a local copy so _ResourceUpdatedTime moves only when a reload happens;
				// with no DataStore or a key of 0 or less, the cached value, possibly null, is
				// returned.
				DateTime lastUpdatedTime = _ResourceUpdatedTime;
				if (DataStore != null && _AlarmStatusNameResID > 0 && CheckEntityChangedTime<Resource>(ref lastUpdatedTime))
				{
					_Resource = DataStore.FindEntityByID<Resource>(_AlarmStatusNameResID);
					_ResourceUpdatedTime = lastUpdatedTime;
				}
				return _Resource;
			}
			set
			{
				_Resource = value;
			}
		}

		#region constructors
		
		/// <summary>Default constructor.</summary>
		public AlarmStatus()
		{
			CustomConstructor();
		}
		
		/// <summary>Constructor which sets required fields.</summary>
		public AlarmStatus(int __AlarmStatusID, int __AlarmStatusNameResID)
		{
			CustomConstructor();
			// The fields are set directly, bypassing setters, so no flags or events result.
			_AlarmStatusID = __AlarmStatusID;
			_AlarmStatusNameResID = __AlarmStatusNameResID;
		}

        /// <summary>Deserialization constructor.</summary>
        public AlarmStatus(SerializationInfo info, StreamingContext context)
        {
            // Entries are gathered by name; fields GetObjectData left out, such as a 0 ID, keep
            // their defaults.
            Dictionary<string, object> SerializedProperties = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                SerializedProperties[entry.Name] = entry.Value;
            }
            // Each conversion sits in its own empty catch, so one bad value leaves just that field
            // at its default.
            try
            {
                if (SerializedProperties.ContainsKey("AlarmStatusID")) _AlarmStatusID = (int)Convert.ChangeType(SerializedProperties["AlarmStatusID"], typeof(int));
            }
            catch
            {
            }
            try
            {
                if (SerializedProperties.ContainsKey("AlarmStatusNameResID")) _AlarmStatusNameResID = (int)Convert.ChangeType(SerializedProperties["AlarmStatusNameResID"], typeof(int));
            }
            catch
            {
            }
            try
            {
                if (SerializedProperties.ContainsKey("IsDeleted")) _IsDeleted = (bool)Convert.ChangeType(SerializedProperties["IsDeleted"], typeof(bool));
            }
            catch
            {
            }
            RestoreCustomObjectData(SerializedProperties);
            // Runs before EntityChanged is restored, because ResetChangeFlags sets it to false;
            // GetObjectData always writes EntityChanged, so it is read without a key check.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(SerializedProperties["EntityChanged"], typeof(bool));
        }
        
        /// <summary>Serialization object required by the ISerializable interface.</summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Zero IDs and a false IsDeleted are not written, and the constructor restores them as
            // defaults.
            if (_AlarmStatusID != 0) info.AddValue("AlarmStatusID", _AlarmStatusID);
            if (_AlarmStatusNameResID != 0) info.AddValue("AlarmStatusNameResID", _AlarmStatusNameResID);
            if (_IsDeleted) info.AddValue("IsDeleted", _IsDeleted);
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }
		#endregion

		public override void LoadFromDataReader(IDataReader dr)
		{
			// A DBNull or non-int value makes the cast throw into the empty catch, keeping the
			// field's previous value; a DBNull IsDeleted reads as false.
			try { _AlarmStatusID = (int)dr["AlarmStatusID"]; } catch {};
			try { _AlarmStatusNameResID = (int)dr["AlarmStatusNameResID"]; } catch {};
			try { _IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]); } catch {};
			CustomLoadFromReader();
		}
		
		public override void ResetRelatedRefreshTimes()
		{
			// With its mark at MinValue, the next FailureChecks read passes MinValue to
			// CheckEntityChangedTime; the Resource mark is then reset through
			// ResetCustomRelatedRefreshTimes.
			_FailureChecksUpdatedTime = DateTime.MinValue;
			ResetCustomRelatedRefreshTimes();
		}

		#region Teldalia.Common.TeldaliaBase overrides
		
		public override int ID
		{
			get
			{
				return _AlarmStatusID;
			}
			set
			{
				// The ID can be set once while 0 or negative; after that any set throws, even with
				// the same value, and IsEditable and tracking are not consulted.
				if (_AlarmStatusID <= 0)
				{
					_AlarmStatusID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(
						SeverityLevel.Critical,
						LoggingLevel.Production,
						"AlarmStatus",
						"attempt to change ID value"
					);
				}
			}
		}
		#endregion

		#region ICloneable members
		
		/// <summary>Returns a copy of this instance.</summary>
		public new AlarmStatus Clone()
		{
			// Hides the base Clone to return a typed AlarmStatus copy.
			return (AlarmStatus) base.Clone();
		}
		#endregion

		#region change tracking and resetting
		
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}
		
		private void _ResetChangeFlags()
		{
			EntityChanged = false;

			_AlarmStatusIDChanged = false;
			_AlarmStatusNameResIDChanged = false;
			_IsDeletedChanged = false;
		}
		#endregion

		#region data properties
		
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true)]
		public int AlarmStatusID
		{
			get
			{
				return _AlarmStatusID;
			}
			set
			{
				// Throws before touching state; an equal value changes nothing and raises no
				// event.
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_AlarmStatusID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("AlarmStatusID", _AlarmStatusID, value);
					EntityChanged = true;
					_AlarmStatusID = value;
					_AlarmStatusIDChanged = true;
					OnPropertyChanged("AlarmStatusID");
				}
			}
		}
		public bool AlarmStatusIDChanged()
		{
			return _AlarmStatusIDChanged;
		}

		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false)]
		public int AlarmStatusNameResID
		{
			get
			{
				return _AlarmStatusNameResID;
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_AlarmStatusNameResID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("AlarmStatusNameResID", _AlarmStatusNameResID, value);
					EntityChanged = true;
					_AlarmStatusNameResID = value;
					// Emptying the cache forces AlarmStatusName to fetch the text for the new
					// resource ID on its next read.
					_AlarmStatusName = string.Empty;
					_AlarmStatusNameResIDChanged = true;
					OnPropertyChanged("AlarmStatusNameResID");
				}
			}
		}
		public bool AlarmStatusNameResIDChanged()
		{
			return _AlarmStatusNameResIDChanged;
		}

		[LocalizedResource()]
		public string AlarmStatusName
		{
			get
			{
				// This uses string.Empty as the "not loaded" mark. If the lookup returns empty,
				// the lookup runs again on every read. A later change to AlarmStatusNameResID
				// clears the cached text.
				if (_AlarmStatusName == string.Empty) _AlarmStatusName = Utilities.GetLocalizedResourceText(DataStore, _AlarmStatusNameResID);
				return _AlarmStatusName;
			}
		}
		#endregion

		#region exposed data properties
		
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Bit, AllowNull = false)]
		[DefaultValue(typeof(bool), "false")]
		public bool IsDeleted
		{
			get
			{
				return _IsDeleted;
			}
			set
			{
				if (!IsEditable) throw new System.InvalidOperationException("Can't edit item.");
				if (_IsDeleted != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("IsDeleted", _IsDeleted, value);
					EntityChanged = true;
					_IsDeleted = value;
					_IsDeletedChanged = true;
					OnPropertyChanged("IsDeleted");
				}
			}
		}
		public bool IsDeletedChanged()
		{
			return _IsDeletedChanged;
		}
		#endregion
		#region entity class properties

		/// <summary>
		/// Starts empty so FailureChecks never returns null, even with no DataStore or an ID of 0.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<FailureCheck> _FailureChecks = new SortedBindingList<FailureCheck>();

		private DateTime _FailureChecksUpdatedTime = DateTime.MinValue;

		[ForeignKey("AlarmStatusID", typeof(FailureCheck))]
		public SortedBindingList<FailureCheck> FailureChecks
		{
			get
			{
				DateTime lastUpdatedTime = _FailureChecksUpdatedTime;
				// Rebuilds from the store's full FailureCheck list filtered on this ID, e.g. ID 2
				// keeps checks whose AlarmStatusID is 2, replacing the list instance.
				if (DataStore != null && _AlarmStatusID > 0 && CheckEntityChangedTime<FailureCheck>(ref lastUpdatedTime))
				{
					_FailureChecks = DataStore.GetEntityList<FailureCheck>().Filter(EntityField.FailureCheck_AlarmStatusID, _AlarmStatusID);
					_FailureChecksUpdatedTime = lastUpdatedTime;
				}
				return _FailureChecks;
			}
			set
			{
				_FailureChecks = value;
			}
		}
		#endregion

        /// <summary>
        /// Compares only the three column values; null or another type gives false, and custom
        /// fields are checked only on request.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            AlarmStatus other = obj as AlarmStatus;
            if (other != null)
            {
                if (this.AlarmStatusID == other.AlarmStatusID && 
                    this.AlarmStatusNameResID == other.AlarmStatusNameResID && 
                    this.IsDeleted == other.IsDeleted)
                {
                    if (includeCustomFields)
                        return this.AreCustomFieldsEqual(obj);
                    return true;
                }
                else return false;
            }
            else return false;
        }
		
		public override EntityType EntityType
		{
			get { return EntityType.AlarmStatus; }
		}
	}
}
