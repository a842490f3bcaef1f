/*
 * Represents one row of the PasswordRules table as a change-tracked entity with integer, boolean
 * and date settings. Rows are loaded from an IDataReader, and the object round-trips through
 * custom ISerializable code that leaves zero and false values out. Each property setter checks
 * IsEditable, records the old value, sets EntityChanged and a per-field flag, and raises
 * PropertyChanged. ResetChangeFlags clears all of these flags. The Roles and Users lists are
 * filtered from the DataStore by this rule's ID. They are rebuilt only when CheckEntityChangedTime
 * reports a newer change than the stored timestamp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Data;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Serialization goes entirely through GetObjectData and the SerializationInfo constructor, so
	/// only the values written there survive a round trip.
	/// </summary>
	[Serializable]
	[TableName("PasswordRules")]
	public class PasswordRule : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{
		public const string TypeName = "PasswordRule";
		public override EntityType EntityType { get { return EntityType.PasswordRule; } }

		#region Member Variables

		/// <summary>
		/// Each column field has a matching Changed flag. The property setter sets the flag, and
		/// _ResetChangeFlags clears it.
		/// </summary>
		private int _PasswordRuleID;
		private bool _PasswordRuleIDChanged;
		private int _ExpirationMethod;
		private bool _ExpirationMethodChanged;
		private System.DateTime _ExpirationDate;
		private bool _ExpirationDateChanged;
		private bool _ShowExpirationMessage;
		private bool _ShowExpirationMessageChanged;
		private int _ExpirationMessageDay;
		private bool _ExpirationMessageDayChanged;
		private int _ExpirationMessageInterval;
		private bool _ExpirationMessageIntervalChanged;
		private System.DateTime _LastUpdated;
		private bool _LastUpdatedChanged;
		private int _ExpirationDuration;
		private bool _ExpirationDurationChanged;

		/// <summary>
		/// The cached lists start empty with their timestamps at DateTime.MinValue. GetObjectData
		/// writes none of them, so a deserialized copy starts the same way and rebuilds its lists
		/// on first access.
		/// </summary>
		[NonSerialized]
		private SortedBindingList<Role> _Roles = new SortedBindingList<Role>();
		private DateTime _RolesUpdatedTime = DateTime.MinValue;
		[NonSerialized]
		private SortedBindingList<User> _Users = new SortedBindingList<User>();
		private DateTime _UsersUpdatedTime = DateTime.MinValue;
		#endregion

		#region Constructors

		public PasswordRule()
		{
			CustomConstructor();
		}

		/// <summary>
		/// Fields are assigned directly rather than through the setters, so no change flags or
		/// EntityChanged are set and the ID stays 0. A null ExpirationDate becomes
		/// DateTime.MinValue and a null ExpirationDuration becomes 0.
		/// </summary>
		public PasswordRule(int __ExpirationMethod, DateTime? __ExpirationDate, bool __ShowExpirationMessage, int __ExpirationMessageDay, int __ExpirationMessageInterval, System.DateTime __LastUpdated, int? __ExpirationDuration)
		{
			CustomConstructor();
			_ExpirationMethod = __ExpirationMethod;
			_ExpirationDate = __ExpirationDate.GetValueOrDefault();
			_ShowExpirationMessage = __ShowExpirationMessage;
			_ExpirationMessageDay = __ExpirationMessageDay;
			_ExpirationMessageInterval = __ExpirationMessageInterval;
			_LastUpdated = __LastUpdated;
			_ExpirationDuration = __ExpirationDuration.GetValueOrDefault();
		}

		#endregion

		#region Serialization Constructor

		/// <summary>
		/// Entries are copied into a dictionary so each field can be looked up by name and skipped
		/// when absent, which happens because GetObjectData omits zero and false values. A
		/// conversion that throws is ignored and leaves that field at its default.
		/// </summary>
		public PasswordRule(SerializationInfo info, StreamingContext context)
		{
			Dictionary<string, object> fieldValues = new Dictionary<string, object>();

			foreach (SerializationEntry field in info)
				fieldValues[field.Name] = field.Value;
			
			#pragma warning disable 168
			if (fieldValues.ContainsKey("PasswordRuleID"))
			{
				try
				{
					_PasswordRuleID = (int) Convert.ChangeType(fieldValues["PasswordRuleID"], typeof(int));
				}
				catch{}
			}
			if (fieldValues.ContainsKey("ExpirationMethod"))
			{
				try
				{
					_ExpirationMethod = (int) Convert.ChangeType(fieldValues["ExpirationMethod"], typeof(int));
				}
				catch{}
			}
			if (fieldValues.ContainsKey("ExpirationDate"))
			{
				try
				{
					_ExpirationDate = (DateTime) Convert.ChangeType(fieldValues["ExpirationDate"], typeof(DateTime));
				}
				catch{}
			}
			if (fieldValues.ContainsKey("ShowExpirationMessage"))
			{
				try
				{
					_ShowExpirationMessage = (bool) Convert.ChangeType(fieldValues["ShowExpirationMessage"], typeof(bool));
				}
				catch{}
			}
			if (fieldValues.ContainsKey("ExpirationMessageDay"))
			{
				try
				{
					_ExpirationMessageDay = (int) Convert.ChangeType(fieldValues["ExpirationMessageDay"], typeof(int));
				}
				catch{}
			}
			if (fieldValues.ContainsKey("ExpirationMessageInterval"))
			{
				try
				{
					_ExpirationMessageInterval = (int) Convert.ChangeType(fieldValues["ExpirationMessageInterval"], typeof(int));
				}
				catch{}
			}
			if (fieldValues.ContainsKey("LastUpdated"))
			{
				try
				{
					_LastUpdated = (System.DateTime) Convert.ChangeType(fieldValues["LastUpdated"], typeof(System.DateTime));
				}
				catch{}
			}
			if (fieldValues.ContainsKey("ExpirationDuration"))
			{
				try
				{
					_ExpirationDuration = (int) Convert.ChangeType(fieldValues["ExpirationDuration"], typeof(int));
				}
				catch{}
			}
			#pragma warning restore 168
			
			// EntityChanged is the only entry read without a ContainsKey check. The dictionary
			// indexer throws KeyNotFoundException if it is missing, and GetObjectData always
			// writes it.
			bool entityChanged = (bool) Convert.ChangeType(fieldValues["EntityChanged"], typeof(bool));
			EntityChanged = entityChanged;
			// Custom data is restored from the same name/value dictionary after the generated
			// fields are filled.
			RestoreCustomObjectData(fieldValues);

			// Runs after restoring fields and custom data so that no per-field edit flags are set;
			// the serialized EntityChanged value is then put back.
			ResetChangeFlags();
			EntityChanged = entityChanged;
		}

		#endregion

		#region Serializer Helper

		/// <summary>
		/// Integer fields equal to 0 and ShowExpirationMessage when false are not written. The
		/// constructor leaves missing entries at their defaults, so they read back unchanged. For
		/// example, an ExpirationMethod of 0 is omitted and restored as 0. The two dates are always
		/// written, even at DateTime.MinValue.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			if (_PasswordRuleID != 0)
			{
				info.AddValue("PasswordRuleID", _PasswordRuleID);
			}
			if (_ExpirationMethod != 0)
			{
				info.AddValue("ExpirationMethod", _ExpirationMethod);
			}
			info.AddValue("ExpirationDate", _ExpirationDate);
			if (_ShowExpirationMessage != false)
			{
				info.AddValue("ShowExpirationMessage", _ShowExpirationMessage);
			}
			if (_ExpirationMessageDay != 0)
			{
				info.AddValue("ExpirationMessageDay", _ExpirationMessageDay);
			}
			if (_ExpirationMessageInterval != 0)
			{
				info.AddValue("ExpirationMessageInterval", _ExpirationMessageInterval);
			}
			info.AddValue("LastUpdated", _LastUpdated);
			if (_ExpirationDuration != 0)
			{
				info.AddValue("ExpirationDuration", _ExpirationDuration);
			}

			// This entry is always written because the deserializing constructor reads it without
			// checking that it exists.
			info.AddValue("EntityChanged", EntityChanged);
			GetCustomObjectData(info, context);
		}

		#endregion

		#region From TeldaliaBase

		/// <summary>
		/// Each column is read in its own try block, so a missing column or a failed cast leaves
		/// only that field unchanged. Direct casts like (int) need the boxed value to be exactly
		/// Int32, so a DBNull in ExpirationMethod is swallowed and the old value kept.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			#pragma warning disable 168
			try
			{
				_PasswordRuleID = (int) dr["PasswordRuleID"];
			}
			catch{}
			try
			{
				_ExpirationMethod = (int) dr["ExpirationMethod"];
			}
			catch{}
			try
			{
				// Both DBNull and SQL Server's minimum datetime become DateTime.MinValue, so
				// DateTime.MinValue is the in-memory marker for an empty date.
				_ExpirationDate = (dr["ExpirationDate"] == System.DBNull.Value || (DateTime)dr["ExpirationDate"]== (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue ? DateTime.MinValue : (DateTime) dr["ExpirationDate"]);
			}
			catch{}
			try
			{
				// DBNull reads as false. Convert.ToBoolean also accepts numeric values, where
				// nonzero means true.
				_ShowExpirationMessage = (dr["ShowExpirationMessage"] != System.DBNull.Value && Convert.ToBoolean(dr["ShowExpirationMessage"]));
			}
			catch{}
			try
			{
				_ExpirationMessageDay = (int) dr["ExpirationMessageDay"];
			}
			catch{}
			try
			{
				_ExpirationMessageInterval = (int) dr["ExpirationMessageInterval"];
			}
			catch{}
			try
			{
				_LastUpdated = (dr["LastUpdated"] == System.DBNull.Value || (DateTime)dr["LastUpdated"]== (DateTime)System.Data.SqlTypes.SqlDateTime.MinValue ? DateTime.MinValue : (DateTime) dr["LastUpdated"]);
			}
			catch{}
			try
			{
				// DBNull becomes 0, the same value the constructor uses for a null duration.
				_ExpirationDuration = (dr["ExpirationDuration"] == System.DBNull.Value ? 0 : (int) dr["ExpirationDuration"]);
			}
			catch{}
			#pragma warning restore 168

			// Runs after all columns are assigned, so custom loading sees the loaded values.
			CustomLoadFromReader();
		}

		public override void ResetRelatedRefreshTimes()
		{
			ResetCustomRelatedRefreshTimes();
		}
		#endregion

		#region Properties

		/// <summary>
		/// The ID can be assigned only while the stored value is 0 or negative. For example,
		/// setting 15 over 0 succeeds, but then setting 16 throws. Unlike the PasswordRuleID
		/// setter, this does not check IsEditable or set change flags; it only calls OnIdChanged.
		/// </summary>
		public override int ID
		{
			get { return _PasswordRuleID; }
			set 
			{ 
				if(_PasswordRuleID <= 0)
				{
					_PasswordRuleID = value; 
					OnIdChanged(value);
				}
				else
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "PasswordRule", "attempt to change ID value");
			}
		}

		/// <summary>
		/// Hides the base Clone to return the typed entity. The cast assumes base.Clone produced a
		/// PasswordRule.
		/// </summary>
		public new PasswordRule Clone()
		{
			return (PasswordRule) base.Clone();
		}

		/// <summary>
		/// Clears the generated flags first, then the custom ones.
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_PasswordRuleIDChanged = false;
			_ExpirationMethodChanged = false;
			_ExpirationDateChanged = false;
			_ShowExpirationMessageChanged = false;
			_ExpirationMessageDayChanged = false;
			_ExpirationMessageIntervalChanged = false;
			_LastUpdatedChanged = false;
			_ExpirationDurationChanged = false;
		}

		/// <summary>
		/// Every setter follows this pattern. The IsEditable check comes before the comparison, so
		/// assigning even an equal value to a non-editable entity throws. An equal value on an
		/// editable entity records nothing and raises no event. The old value is passed to
		/// TrackFieldValueChange before the field is overwritten.
		/// </summary>
		[DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true, IsIdentity=true)]
		public int PasswordRuleID
		{
			get { return _PasswordRuleID; }
			set 
			{
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if(_PasswordRuleID != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("PasswordRuleID", _PasswordRuleID, value);
					EntityChanged = true;
					_PasswordRuleID = value;
					_PasswordRuleIDChanged = true;
					OnPropertyChanged("PasswordRuleID");
				}
			}
		}
		public bool PasswordRuleIDChanged()
		{
			return _PasswordRuleIDChanged;
		}

		[DataColumn(ColIndex=1, SqlDataType=SqlDbType.Int, AllowNull=false)]
		public int ExpirationMethod
		{
			get { return _ExpirationMethod; }
			set 
			{
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if(_ExpirationMethod != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("ExpirationMethod", _ExpirationMethod, value);
					EntityChanged = true;
					_ExpirationMethod = value;
					_ExpirationMethodChanged = true;
					OnPropertyChanged("ExpirationMethod");
				}
			}
		}
		public bool ExpirationMethodChanged()
		{
			return _ExpirationMethodChanged;
		}

		/// <summary>
		/// The column allows NULL, but the property cannot hold one, so DateTime.MinValue takes
		/// that role in memory.
		/// </summary>
		[DataColumn(ColIndex=2, SqlDataType=SqlDbType.DateTime, AllowNull=true)]
		public DateTime ExpirationDate
		{
			get { return _ExpirationDate; }
			set 
			{
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if(_ExpirationDate != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("ExpirationDate", _ExpirationDate, value);
					EntityChanged = true;
					_ExpirationDate = value;
					_ExpirationDateChanged = true;
					OnPropertyChanged("ExpirationDate");
				}
			}
		}
		public bool ExpirationDateChanged()
		{
			return _ExpirationDateChanged;
		}

		[DataColumn(ColIndex=3, SqlDataType=SqlDbType.Bit, AllowNull=false)]
		public bool ShowExpirationMessage
		{
			get { return _ShowExpirationMessage; }
			set 
			{
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if(_ShowExpirationMessage != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("ShowExpirationMessage", _ShowExpirationMessage, value);
					EntityChanged = true;
					_ShowExpirationMessage = value;
					_ShowExpirationMessageChanged = true;
					OnPropertyChanged("ShowExpirationMessage");
				}
			}
		}
		public bool ShowExpirationMessageChanged()
		{
			return _ShowExpirationMessageChanged;
		}

		[DataColumn(ColIndex=4, SqlDataType=SqlDbType.Int, AllowNull=false)]
		public int ExpirationMessageDay
		{
			get { return _ExpirationMessageDay; }
			set 
			{
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if(_ExpirationMessageDay != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("ExpirationMessageDay", _ExpirationMessageDay, value);
					EntityChanged = true;
					_ExpirationMessageDay = value;
					_ExpirationMessageDayChanged = true;
					OnPropertyChanged("ExpirationMessageDay");
				}
			}
		}
		public bool ExpirationMessageDayChanged()
		{
			return _ExpirationMessageDayChanged;
		}

		[DataColumn(ColIndex=5, SqlDataType=SqlDbType.Int, AllowNull=false)]
		public int ExpirationMessageInterval
		{
			get { return _ExpirationMessageInterval; }
			set 
			{
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if(_ExpirationMessageInterval != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("ExpirationMessageInterval", _ExpirationMessageInterval, value);
					EntityChanged = true;
					_ExpirationMessageInterval = value;
					_ExpirationMessageIntervalChanged = true;
					OnPropertyChanged("ExpirationMessageInterval");
				}
			}
		}
		public bool ExpirationMessageIntervalChanged()
		{
			return _ExpirationMessageIntervalChanged;
		}

		[DataColumn(ColIndex=6, SqlDataType=SqlDbType.DateTime, AllowNull=false)]
		public DateTime LastUpdated
		{
			get { return _LastUpdated; }
			set 
			{
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if(_LastUpdated != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("LastUpdated", _LastUpdated, value);
					EntityChanged = true;
					_LastUpdated = value;
					_LastUpdatedChanged = true;
					OnPropertyChanged("LastUpdated");
				}
			}
		}
		public bool LastUpdatedChanged()
		{
			return _LastUpdatedChanged;
		}

		/// <summary>
		/// The column allows NULL, and 0 stands for it in memory, as in LoadFromDataReader and the
		/// constructor.
		/// </summary>
		[DataColumn(ColIndex=7, SqlDataType=SqlDbType.Int, AllowNull=true)]
		public int ExpirationDuration
		{
			get { return _ExpirationDuration; }
			set 
			{
				if(!IsEditable) throw new InvalidOperationException("Can't edit item.");
				if(_ExpirationDuration != value)
				{
					if(IsTrackingFieldChanges)
						TrackFieldValueChange("ExpirationDuration", _ExpirationDuration, value);
					EntityChanged = true;
					_ExpirationDuration = value;
					_ExpirationDurationChanged = true;
					OnPropertyChanged("ExpirationDuration");
				}
			}
		}
		public bool ExpirationDurationChanged()
		{
			return _ExpirationDurationChanged;
		}

		#endregion

		#region Foreign Key Properties
		/// <summary>
		/// The list is rebuilt only when a DataStore is attached, the ID is positive and
		/// CheckEntityChangedTime returns true. It may update the timestamp passed by reference,
		/// and that value is stored after filtering by Role_PasswordRuleID. Otherwise the cached
		/// list is returned, which for an unsaved rule is the empty initial list. The setter does
		/// not change the timestamp, so a later refresh can replace an assigned list.
		/// </summary>
		[ForeignKey("PasswordRuleID", typeof(Role))]
		public SortedBindingList<Role> Roles
		{
			get
			{					
				DateTime updatedTime = _RolesUpdatedTime;
				if(DataStore != null && _PasswordRuleID > 0 && this.CheckEntityChangedTime<Role>(ref updatedTime))
				{
					_Roles = DataStore.GetEntityList<Role>().Filter(EntityField.Role_PasswordRuleID, _PasswordRuleID);
					_RolesUpdatedTime = updatedTime;
				}
				return _Roles;
			}
			set { _Roles = value; }
		}
		/// <summary>
		/// Follows the same refresh rule as Roles, filtering the User list by User_PasswordRuleID.
		/// </summary>
		[ForeignKey("PasswordRuleID", typeof(User))]
		public SortedBindingList<User> Users
		{
			get
			{					
				DateTime updatedTime = _UsersUpdatedTime;
				if(DataStore != null && _PasswordRuleID > 0 && this.CheckEntityChangedTime<User>(ref updatedTime))
				{
					_Users = DataStore.GetEntityList<User>().Filter(EntityField.User_PasswordRuleID, _PasswordRuleID);
					_UsersUpdatedTime = updatedTime;
				}
				return _Users;
			}
			set { _Users = value; }
		}

		#endregion

		#region Helper Methods


		/// <summary>
		/// Compares through the public getters, including PasswordRuleID, so records with different
		/// IDs are never equal. Custom fields are compared only when requested and only after all
		/// generated fields match.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			PasswordRule other = obj as PasswordRule;
			if (other == null)
				return false;
			if(this.PasswordRuleID == other.PasswordRuleID
			   && this.ExpirationMethod == other.ExpirationMethod
			   && this.ExpirationDate == other.ExpirationDate
			   && this.ShowExpirationMessage == other.ShowExpirationMessage
			   && this.ExpirationMessageDay == other.ExpirationMessageDay
			   && this.ExpirationMessageInterval == other.ExpirationMessageInterval
			   && this.LastUpdated == other.LastUpdated
			   && this.ExpirationDuration == other.ExpirationDuration
				)
			{
				if(!includeCustomFields)
					return true;
				return AreCustomFieldsEqual(obj);
			}
			return false;
		}

		/// <summary>
		/// The cast has no range check, so any stored integer maps to an enum value, named or not.
		/// </summary>
		public ExpirationMethodType ExpirationMethodEnum
		{
			get { return (ExpirationMethodType) this.ExpirationMethod; }
			set { this.ExpirationMethod = (int) value; }
		}

		/// <summary>
		/// Treats ExpirationDate as UTC and converts it to local time on reads and back on writes.
		/// Writes go through the ExpirationDate setter, so the editability check and change
		/// tracking still apply.
		/// </summary>
		public DateTime LocalExpirationDate
		{
			get { return this.ExpirationDate.ToLocalTime(); }
			set { this.ExpirationDate = value.ToUniversalTime(); }
		}

		#endregion
	}
}
