/*
 * Maps one row of the AlarmPriorities table onto an editable, change-tracked entity. Column values
 * arrive from a data reader in LoadFromDataReader or from the serialization constructor, and
 * GetObjectData writes the same three columns back out. Each data property setter checks
 * IsEditable, records the old and new value when tracking is on, and sets EntityChanged and its
 * own changed flag before raising PropertyChanged. ResetChangeFlags clears those flags again.
 * Resource, Alarms and AlarmPriorityName are loaded lazily from DataStore and reloaded when
 * CheckEntityChangedTime returns true for the related entity type.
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
	/// <summary>Entity class which represents the AlarmPriorities table.</summary>
	[Serializable]
	[TableName("AlarmPriorities")]
	public class AlarmPriority : TeldaliaBase, IEditableResource, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName = "AlarmPriority";

		/// <summary>
		/// Time mark for the cached _Resource, where MinValue means not yet loaded; it is not
		/// serialized, so a deserialized copy starts at MinValue and reloads on first read.
		/// </summary>
		[NonSerialized]
		private DateTime _ResourceUpdatedTime = DateTime.MinValue;

		[NonSerialized]
		private Resource _Resource;

		private int _AlarmPriorityID;
		/// <summary>
		/// Changed flags are set only by the property setters when the value really differs;
		/// constructors and LoadFromDataReader write the fields directly and leave them false.
		/// </summary>
		private bool _AlarmPriorityIDChanged;
		
		private int _AlarmPriorityNameResID;
		private bool _AlarmPriorityNameResIDChanged;
		
		/// <summary>
		/// Starts as string.Empty and is filled on first read of AlarmPriorityName; it is read
		/// again once the resource texts have changed.
		/// </summary>
		private string _AlarmPriorityName = string.Empty;
		/// <summary>
		/// Passed by ref to CheckEntityChangedTime&lt;ResourceText&gt;, which keeps whatever time
		/// mark the check writes back.
		/// </summary>
		[NonSerialized]
		private DateTime _AlarmPriorityNameUpdatedTime = DateTime.MinValue;
		private bool _IsDeleted;
		private bool _IsDeletedChanged;
		
		/// <summary>
		/// Putting the Resource mark back to MinValue before the base class resets its own marks
		/// means the next Resource read compares against MinValue.
		/// </summary>
		protected override void ResetCustomRelatedRefreshTimes()
		{
			_ResourceUpdatedTime = DateTime.MinValue;
			base.ResetCustomRelatedRefreshTimes();
		}

		[ForeignKey("AlarmPriorityNameResID", typeof(Resource))]
		public Resource Resource
		{
			get
			{
				// Works on a local copy so the stored mark moves only when a reload really
				// happens; with no DataStore or a key of 0 or less, the cached value, possibly
				// null, comes back unchanged.
				DateTime lastUpdatedTime = _ResourceUpdatedTime;
				if (DataStore != null && _AlarmPriorityNameResID > 0 && CheckEntityChangedTime<Resource>(ref lastUpdatedTime))
				{
					_Resource = DataStore.FindEntityByID<Resource>(_AlarmPriorityNameResID);
					_ResourceUpdatedTime = lastUpdatedTime;
				}
				return _Resource;
			}
			set
			{
				// Leaves AlarmPriorityNameResID and the time mark alone, so a later read may
				// replace this value with a store lookup.
				_Resource = value;
			}
		}

		#region constructors
		
		/// <summary>Default constructor.</summary>
		public AlarmPriority()
		{
			CustomConstructor();
		}
		
		/// <summary>Constructor which sets required fields.</summary>
		public AlarmPriority(int __AlarmPriorityID, int __AlarmPriorityNameResID)
		{
			CustomConstructor();
			// The fields are written directly, not through the setters, so no change flag,
			// EntityChanged or PropertyChanged results.
			_AlarmPriorityID = __AlarmPriorityID;
			_AlarmPriorityNameResID = __AlarmPriorityNameResID;
		}

        /// <summary>Deserialization constructor.</summary>
        public AlarmPriority(SerializationInfo info, StreamingContext context)
        {
            // Entries are copied into a dictionary so each field can be looked up by name;
            // GetObjectData omits zero IDs and a false IsDeleted, so absent names keep the field
            // defaults.
            Dictionary<string, object> SerializedProperties = new Dictionary<string, object>();
            foreach (SerializationEntry entry in info)
            {
                SerializedProperties[entry.Name] = entry.Value;
            }
            // Each field is converted in its own empty catch, so one value that can't be converted
            // stays at its default while the others still load.
            try
            {
                if (SerializedProperties.ContainsKey("AlarmPriorityID")) _AlarmPriorityID = (int)Convert.ChangeType(SerializedProperties["AlarmPriorityID"], typeof(int));
            }
            catch
            {
            }
            try
            {
                if (SerializedProperties.ContainsKey("AlarmPriorityNameResID")) _AlarmPriorityNameResID = (int)Convert.ChangeType(SerializedProperties["AlarmPriorityNameResID"], typeof(int));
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
            // Flags are cleared first and EntityChanged restored afterwards, because
            // ResetChangeFlags sets EntityChanged to false; the key needs no ContainsKey check
            // since GetObjectData always writes it.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(SerializedProperties["EntityChanged"], typeof(bool));
        }
        
        /// <summary>Serialization object required by the ISerializable interface.</summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Default values are skipped, e.g. an ID of 0 is not written and the constructor falls
            // back to 0.
            if (_AlarmPriorityID != 0) info.AddValue("AlarmPriorityID", _AlarmPriorityID);
            if (_AlarmPriorityNameResID != 0) info.AddValue("AlarmPriorityNameResID", _AlarmPriorityNameResID);
            if (_IsDeleted) info.AddValue("IsDeleted", _IsDeleted);
            info.AddValue("EntityChanged", EntityChanged);
            GetCustomObjectData(info, context);
        }
		#endregion

		public override void LoadFromDataReader(IDataReader dr)
		{
			// The direct int cast throws on DBNull or another type, and the empty catch then keeps
			// the field's previous value; for IsDeleted, DBNull reads as false.
			try { _AlarmPriorityID = (int)dr["AlarmPriorityID"]; } catch {};
			try { _AlarmPriorityNameResID = (int)dr["AlarmPriorityNameResID"]; } catch {};
			try { _IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]); } catch {};
			CustomLoadFromReader();
		}
		
		/// <summary>
		/// Delegates to ResetCustomRelatedRefreshTimes, which clears the Resource mark and then the
		/// base class marks.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			ResetCustomRelatedRefreshTimes();
		}

		#region Teldalia.Common.TeldaliaBase overrides
		
		public override int ID
		{
			get
			{
				return _AlarmPriorityID;
			}
			set
			{
				// An ID can be assigned only while it is 0 or negative; once positive, any set
				// throws, even with the same value. This path skips IsEditable and change tracking
				// and calls OnIdChanged instead.
				if (_AlarmPriorityID <= 0)
				{
					_AlarmPriorityID = value;
					OnIdChanged(value);
				}
				else
				{
					throw new InvalidRequestException(
						SeverityLevel.Critical,
						LoggingLevel.Production,
						"AlarmPriority",
						"attempt to change ID value"
					);
				}
			}
		}
		#endregion

		#region ICloneable members
		
		/// <summary>Returns a copy of this instance.</summary>
		public new AlarmPriority Clone()
		{
			// The new modifier hides the base Clone so callers holding an AlarmPriority get a
			// typed copy.
			return (AlarmPriority) base.Clone();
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

			_AlarmPriorityIDChanged = false;
			_AlarmPriorityNameResIDChanged = false;
			_IsDeletedChanged = false;
		}
		#endregion

		#region data properties
		
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true)]
		public int AlarmPriorityID
		{
			get
			{
				return _AlarmPriorityID;
			}
			set
			{
				// Throws before any state changes; setting the same value is a no-op that raises
				// no event.
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_AlarmPriorityID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("AlarmPriorityID", _AlarmPriorityID, value);
					EntityChanged = true;
					_AlarmPriorityID = value;
					_AlarmPriorityIDChanged = true;
					OnPropertyChanged("AlarmPriorityID");
				}
			}
		}
		public bool AlarmPriorityIDChanged()
		{
			return _AlarmPriorityIDChanged;
		}

		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false)]
		public int AlarmPriorityNameResID
		{
			get
			{
				return _AlarmPriorityNameResID;
			}
			set
			{
				if (!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if (_AlarmPriorityNameResID != value)
				{
					if (IsTrackingFieldChanges) TrackFieldValueChange("AlarmPriorityNameResID", _AlarmPriorityNameResID, value);
					EntityChanged = true;
					_AlarmPriorityNameResID = value;
					// Emptying the cached name makes the next AlarmPriorityName read fetch the
					// text for the new resource ID.
					_AlarmPriorityName = string.Empty;
					_AlarmPriorityNameResIDChanged = true;
					OnPropertyChanged("AlarmPriorityNameResID");
				}
			}
		}
		public bool AlarmPriorityNameResIDChanged()
		{
			return _AlarmPriorityNameResIDChanged;
		}

		[LocalizedResource()]
		public string AlarmPriorityName
		{
			get
			{
				// This uses string.Empty as the "not loaded" mark. If the lookup returns empty,
				// the lookup runs again on every read. A renamed priority is read again.
				if (CheckEntityChangedTime<ResourceText>(ref _AlarmPriorityNameUpdatedTime) || _AlarmPriorityName == string.Empty) _AlarmPriorityName = Utilities.GetLocalizedResourceText(DataStore, _AlarmPriorityNameResID);
				return _AlarmPriorityName;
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
		/// Starts as an empty list so Alarms never returns null, even without a DataStore or with
		/// an ID of 0.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<Alarm> _Alarms = new SortedBindingList<Alarm>();

		private DateTime _AlarmsUpdatedTime = DateTime.MinValue;

		[ForeignKey("AlarmPriorityID", typeof(Alarm))]
		public SortedBindingList<Alarm> Alarms
		{
			get
			{
				DateTime lastUpdatedTime = _AlarmsUpdatedTime;
				// Filters the store's full Alarm list on this ID, e.g. ID 3 keeps alarms whose
				// AlarmPriorityID is 3; a new list instance replaces the old one rather than
				// updating it.
				if (DataStore != null && _AlarmPriorityID > 0 && CheckEntityChangedTime<Alarm>(ref lastUpdatedTime))
				{
					_Alarms = DataStore.GetEntityList<Alarm>().Filter(EntityField.Alarm_AlarmPriorityID, _AlarmPriorityID);
					_AlarmsUpdatedTime = lastUpdatedTime;
				}
				return _Alarms;
			}
			set
			{
				_Alarms = value;
			}
		}
		#endregion

        /// <summary>
        /// Only the three column values are compared; null or another type gives false, and custom
        /// fields are checked only when includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            AlarmPriority other = obj as AlarmPriority;
            if (other != null)
            {
                if (this.AlarmPriorityID == other.AlarmPriorityID && 
                    this.AlarmPriorityNameResID == other.AlarmPriorityNameResID && 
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
			get { return EntityType.AlarmPriority; }
		}
	}
}
