/*
 * A partial entity class that holds one row of the FaceRegistrations table, tracks which columns
 * have been edited, and shows the row as a Face node in a tree labelled by Name. Values come in
 * through the constructors, through LoadFromDataReader from a database reader, or through the
 * serialization constructor, which reads the entries that GetObjectData wrote; each path ends by
 * calling a hook that the other partial parts of the class supply. Every column setter checks
 * IsEditable, records the old and new value when field tracking is on, sets EntityChanged and that
 * column's own flag, and then raises a property change. ResetChangeFlags clears all of these
 * flags. FaceRegistrationImages reloads this row's images from DataStore whenever the image
 * entities report a change.
 */
#pragma warning disable 1591
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;

using Teldalia.Common.Entities;
using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace Teldalia.Common.Entities
{
	[Serializable()]
	[TableName("FaceRegistrations")]
	public partial class FaceRegistration : TeldaliaBase, ITeldaliaTreeNode, INotifyPropertyChanged, ISerializable
	{
		#region Constants
		public const string TypeName = "FaceRegistration";
		/// <summary>
		/// These limits match the FieldLength values on the DataColumn attributes of Name (50),
		/// Gender (20), Address (100) and Notes (500); the setters in this file do not check them.
		/// </summary>
		public const int MaxLengthName = 50;
		public const int MaxLengthGender = 20;
		public const int MaxLengthAddress = 100;
		public const int MaxLengthNotes = 500;
		#endregion
		#region ITeldaliaTreeNode & Static List
		/// <summary>
		/// Both the node type and the image type return Face, so a tree's node kind and its icon
		/// cannot differ for this entity.
		/// </summary>
		public TeldaliaNodeType GetNodeType()
		{
			return TeldaliaNodeType.Face;
		}
		public TeldaliaNodeType GetImageType()
		{
			return GetNodeType();
		}
		/// <summary>
		/// The tree label is Name as it stands, so an entity with no name yet shows an empty label.
		/// </summary>
		public string DisplayText
		{
			get
			{
				return this.Name;
			}
		}
		/// <summary>
		/// The field is only stored and returned, so it stays null until a caller assigns a list.
		/// </summary>
		SortedBindingList<ITeldaliaTreeNode> childNodes;
		public SortedBindingList<ITeldaliaTreeNode> ChildNodes
		{
			get
			{
				
				return childNodes;
			}
			set
			{
				childNodes = value;
			}
		}
		/// <summary>
		/// These three auto-properties are not written by GetObjectData and are not compared by
		/// AreFieldsEqual, so they are lost on serialization and ignored in equality checks.
		/// </summary>
		public List<String> ImagesPath{get;set;}

		public bool IsAddingNew{get;set;}

		public bool IsUpdateImage { get; set; }

		#endregion
		#region EntityType
		public override EntityType EntityType
		{
			get
			{
				return EntityType.FaceRegistration;
			}
        }
        #endregion
		#region Class Member Declarations
		/// <summary>
		/// String fields start as string.Empty rather than null, which GetObjectData relies on when
		/// it skips empty values; the parameterised constructor can still store null in them.
		/// </summary>
		int _FaceRegistrationsID;
		string _Name = string.Empty;
		string _Gender = string.Empty;
		DateTime _Birthday;
		string _Address = string.Empty;
		string _Notes = string.Empty;
		FaceRegistrationType _FaceRegisterType;
		DateTime _IncidentDateTime;
		string _AdditionalInfomation = string.Empty;
		DateTime _DateTimeAdded;
		/// <summary>
		/// There is one flag per column. Each setter raises its flag on a real change, and
		/// _ResetChangeFlags clears them all.
		/// </summary>
		bool _FaceRegistrationsIDChanged;
		bool _NameChanged;
		bool _GenderChanged;
		bool _BirthdayChanged;
		bool _AddressChanged;
		bool _NotesChanged;
		bool _FaceRegisterTypeChanged;
		bool _IncidentDateTimeChanged;
		bool _AdditionalInfomationChanged;
		bool _DateTimeAddedChanged;
		/// <summary>
		/// GetObjectData never writes the image list, so after deserialization this field holds
		/// only the empty list from its initializer until the FaceRegistrationImages getter refills
		/// it.
		/// </summary>
		[NonSerialized]
		SortedBindingList<FaceRegistrationImage> _FaceRegistrationImages = new SortedBindingList<FaceRegistrationImage>();
		/// <summary>
		/// The refresh time starts at the earliest possible DateTime, and FaceRegistrationImages
		/// passes it by ref to CheckEntityChangedTime.
		/// </summary>
		DateTime _FaceRegistrationImagesUpdatedTime = DateTime.MinValue;
		#endregion
		#region Constructors
		public FaceRegistration()
		{
			CustomConstructor();
		}

		/// <summary>
		/// Nullable arguments fall back to their defaults. For example, a null Birthday becomes
		/// DateTime.MinValue and a null FaceRegisterType becomes the enum value 0. Fields are
		/// assigned directly rather than through the setters, so no change flag is raised and the
		/// ID stays 0.
		/// </summary>
		public FaceRegistration(string __Name, string __Gender, DateTime? __Birthday, string __Address, string __Notes, FaceRegistrationType? __FaceRegisterType, DateTime? __IncidentDateTime, string __AdditionalInfomation, DateTime __DateTimeAdded)
		{
			CustomConstructor();
			_Name = __Name;
			_Gender = __Gender;
			_Birthday = __Birthday.GetValueOrDefault();
			_Address = __Address;
			_Notes = __Notes;
			_FaceRegisterType = __FaceRegisterType.GetValueOrDefault();
			_IncidentDateTime = __IncidentDateTime.GetValueOrDefault();
			_AdditionalInfomation = __AdditionalInfomation;
			_DateTimeAdded = __DateTimeAdded;
		}

		/// <summary>
		/// The entries are first copied into a dictionary because GetObjectData leaves out a zero
		/// ID and empty strings; a missing key simply leaves that field at its initializer default.
		/// Unlike the other constructors, this one does not call CustomConstructor.
		/// </summary>
		public FaceRegistration(SerializationInfo info, StreamingContext context)
		{
			var values = new Dictionary<string, object>();
			foreach (var entry in info)
				values[entry.Name] = entry.Value;

			// Each field has its own try block, so a value that fails to convert leaves only that
			// field at its default, and the remaining fields still load.
			try
			{
				if (values.ContainsKey("FaceRegistrationsID"))
					_FaceRegistrationsID = (int)Convert.ChangeType(values["FaceRegistrationsID"], typeof(int));
			}
			catch {}
			try
			{
				if (values.ContainsKey("Name"))
					_Name = (string)Convert.ChangeType(values["Name"], typeof(string));
			}
			catch {}
			try
			{
				if (values.ContainsKey("Gender"))
					_Gender = (string)Convert.ChangeType(values["Gender"], typeof(string));
			}
			catch {}
			try
			{
				if (values.ContainsKey("Birthday"))
					_Birthday = (DateTime)Convert.ChangeType(values["Birthday"], typeof(DateTime));
			}
			catch {}
			try
			{
				if (values.ContainsKey("Address"))
					_Address = (string)Convert.ChangeType(values["Address"], typeof(string));
			}
			catch {}
			try
			{
				if (values.ContainsKey("Notes"))
					_Notes = (string)Convert.ChangeType(values["Notes"], typeof(string));
			}
			catch {}
			try
			{
				if (values.ContainsKey("FaceRegisterType"))
					_FaceRegisterType = (FaceRegistrationType)Convert.ChangeType(values["FaceRegisterType"], typeof(FaceRegistrationType));
			}
			catch {}
			try
			{
				if (values.ContainsKey("IncidentDateTime"))
					_IncidentDateTime = (DateTime)Convert.ChangeType(values["IncidentDateTime"], typeof(DateTime));
			}
			catch {}
			try
			{
				if (values.ContainsKey("AdditionalInfomation"))
					_AdditionalInfomation = (string)Convert.ChangeType(values["AdditionalInfomation"], typeof(string));
			}
			catch {}
			try
			{
				if (values.ContainsKey("DateTimeAdded"))
					_DateTimeAdded = (DateTime)Convert.ChangeType(values["DateTimeAdded"], typeof(DateTime));
			}
			catch {}

			// Restore any object data specified from custom (partial) classes for this entity
			RestoreCustomObjectData(values);

			// Reset change flags so we're starting fresh with this object from serialization data
			ResetChangeFlags();
			// EntityChanged is read after ResetChangeFlags has cleared it, so the dirty state
			// saved by GetObjectData survives. This read has no try block, so data without an
			// EntityChanged entry throws.
			EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
		}
		#endregion
		#region ISerializable & GetObjectData
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			
		
			// A zero ID and empty strings are left out to match the reader side, which keeps
			// defaults for absent keys. Dates, the enum and EntityChanged are always written.
			if (_FaceRegistrationsID != 0)
				info.AddValue("FaceRegistrationsID", _FaceRegistrationsID);
			if (_Name != string.Empty)
				info.AddValue("Name", _Name);
			if (_Gender != string.Empty)
				info.AddValue("Gender", _Gender);
			info.AddValue("Birthday", _Birthday);
			if (_Address != string.Empty)
				info.AddValue("Address", _Address);
			if (_Notes != string.Empty)
				info.AddValue("Notes", _Notes);
			info.AddValue("FaceRegisterType", _FaceRegisterType);
			info.AddValue("IncidentDateTime", _IncidentDateTime);
			if (_AdditionalInfomation != string.Empty)
				info.AddValue("AdditionalInfomation", _AdditionalInfomation);
			info.AddValue("DateTimeAdded", _DateTimeAdded);
			info.AddValue("EntityChanged", this.EntityChanged);

			// Partial parts of the class add their own values here, and RestoreCustomObjectData
			// reads them back on deserialization.
			GetCustomObjectData(info, context);
		}
		#endregion
		
		#region Populating Object from DataReader
		/// <summary>
		/// Each column is read inside its own try block, so a missing column or a type mismatch
		/// leaves that field unchanged instead of failing the load. DBNull becomes string.Empty,
		/// Undefined or DateTime.MinValue. A date equal to SqlDateTime.MinValue (1753-01-01) is
		/// also mapped to DateTime.MinValue, so a stored 1753-01-01 Birthday reads back as
		/// 0001-01-01. Change flags are not touched.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			// ID and Name have no DBNull check; a null value fails the cast and the catch leaves
			// the field as it was.
			try { _FaceRegistrationsID = (int)dr["FaceRegistrationsID"]; } catch {}
			try { _Name = (string)dr["Name"]; } catch {}
			try { _Gender = (dr["Gender"] == DBNull.Value) ? string.Empty : (string)dr["Gender"]; } catch {}
			try { _Birthday = (dr["Birthday"] != DBNull.Value && (DateTime)dr["Birthday"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? (DateTime)dr["Birthday"] : DateTime.MinValue; } catch {}
			try { _Address = (dr["Address"] == DBNull.Value) ? string.Empty : (string)dr["Address"]; } catch {}
			try { _Notes = (dr["Notes"] == DBNull.Value) ? string.Empty : (string)dr["Notes"]; } catch {}
			// Unboxing to the enum works only when the column returns a boxed value of the enum's
			// underlying type; any other type is caught and the field is kept.
			try { _FaceRegisterType = (dr["FaceRegisterType"] == DBNull.Value) ? FaceRegistrationType.Undefined : (FaceRegistrationType)dr["FaceRegisterType"]; } catch {}
			try { _IncidentDateTime = (dr["IncidentDateTime"] != DBNull.Value && (DateTime)dr["IncidentDateTime"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? (DateTime)dr["IncidentDateTime"] : DateTime.MinValue; } catch {}
			try { _AdditionalInfomation = (dr["AdditionalInfomation"] == DBNull.Value) ? string.Empty : (string)dr["AdditionalInfomation"]; } catch {}
			try { _DateTimeAdded = (dr["DateTimeAdded"] != DBNull.Value && (DateTime)dr["DateTimeAdded"] != System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? (DateTime)dr["DateTimeAdded"] : DateTime.MinValue; } catch {}
			
			// Load custom properties from datareader for custom defined fields (from param[] select query overloads)
			CustomLoadFromReader();
		}		

		#endregion

		#region Methods

		/// <summary>
		/// Reset objects last db refresh times contained by this instance
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			// Reset custom refresh times
			ResetCustomRelatedRefreshTimes();
		}
		#endregion
		#region Properties
		
#region Persistent Class Properties
		/// <summary>
		/// ID shares its backing field with FaceRegistrationsID, but it can be assigned only while
		/// the current value is 0 or negative, for example once after an insert returns the
		/// identity. A second assignment throws InvalidRequestException. This path skips
		/// IsEditable, the change flags and EntityChanged, and calls OnIdChanged instead.
		/// </summary>
		public override int ID
		{
			get
			{
				return _FaceRegistrationsID;
			}
			set
			{
				if (_FaceRegistrationsID <= 0)
				{
					_FaceRegistrationsID = value;
					OnIdChanged(value);
				}
				else
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "FaceRegistration", "attempt to change ID value");
			}
		}
		#endregion

		#endregion
		#region Miscellaneous Methods
		#region Clone
		public FaceRegistration Clone()
		{
			// The cast assumes the base Clone returns an object of this runtime type.
			return (FaceRegistration)base.Clone();
		}
		#endregion
		#region ResetChangeFlags
		public override void ResetChangeFlags()
		{
			// The generated flags are cleared first, then the custom ones from the partial parts.
			_ResetChangeFlags();

			// Reset any custom change flags specified in a (partial) class for this entity
			ResetCustomChangeFlags();
		}

		void _ResetChangeFlags()
		{
			// Clearing EntityChanged here marks the whole entity as unchanged, not only its
			// individual columns.
			EntityChanged = false;
			_FaceRegistrationsIDChanged = false;
			_NameChanged = false;
			_GenderChanged = false;
			_BirthdayChanged = false;
			_AddressChanged = false;
			_NotesChanged = false;
			_FaceRegisterTypeChanged = false;
			_IncidentDateTimeChanged = false;
			_AdditionalInfomationChanged = false;
			_DateTimeAddedChanged = false;
		}
		#endregion
		#endregion
		#region Field + Changed Poperties
				/// <summary>
		/// Gets/Sets the FaceRegistrationsID value for the current FaceRegistration object
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int FaceRegistrationsID
		{
			get
			{
				return _FaceRegistrationsID;
			}
			set
			{
				// The IsEditable check comes before the equality test, so even assigning the same
				// value to a non-editable entity throws. Unlike ID, this setter allows any change
				// to the key and marks it as an edit.
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				// Assigning the value the field already holds raises no flag and no notification.
				// The old value is passed to TrackFieldValueChange before it is overwritten, and
				// OnPropertyChanged fires last, so listeners see the new value.
				if (_FaceRegistrationsID != value)
				{
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("FaceRegistrationsID", _FaceRegistrationsID, value);
					EntityChanged = true;
					_FaceRegistrationsID = value;
					_FaceRegistrationsIDChanged = true;
					OnPropertyChanged("FaceRegistrationsID");
				}
			}
		}
		/// <summary>
		/// Returns true if FaceRegistrationsID property has been changed
		/// </summary>
		public bool FaceRegistrationsIDChanged()
		{
			return _FaceRegistrationsIDChanged;
		}

		/// <summary>
		/// Gets/Sets the Name value for the current FaceRegistration object
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.NVarChar, AllowNull = false, FieldLength = 50)]
		public string Name
		{
			get
			{
				return _Name;
			}
			set
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				// Strings are compared by value; changing null to an empty string still counts as
				// a change.
				if (_Name != value)
				{
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("Name", _Name, value);
					EntityChanged = true;
					_Name = value;
					_NameChanged = true;
					OnPropertyChanged("Name");
				}
			}
		}
		/// <summary>
		/// Returns true if Name property has been changed
		/// </summary>
		public bool NameChanged()
		{
			return _NameChanged;
		}

		/// <summary>
		/// Gets/Sets the Gender value for the current FaceRegistration object
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 20)]
		public string Gender
		{
			get
			{
				return _Gender;
			}
			set
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if (_Gender != value)
				{
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("Gender", _Gender, value);
					EntityChanged = true;
					_Gender = value;
					_GenderChanged = true;
					OnPropertyChanged("Gender");
				}
			}
		}
		/// <summary>
		/// Returns true if Gender property has been changed
		/// </summary>
		public bool GenderChanged()
		{
			return _GenderChanged;
		}

		/// <summary>
		/// Gets/Sets the Birthday value for the current FaceRegistration object
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
		public DateTime Birthday
		{
			get
			{
				return _Birthday;
			}
			set
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				// DateTime equality compares ticks only, so the same moment with a different
				// DateTimeKind is not treated as a change.
				if (_Birthday != value)
				{
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("Birthday", _Birthday, value);
					EntityChanged = true;
					_Birthday = value;
					_BirthdayChanged = true;
					OnPropertyChanged("Birthday");
				}
			}
		}
		/// <summary>
		/// Returns true if Birthday property has been changed
		/// </summary>
		public bool BirthdayChanged()
		{
			return _BirthdayChanged;
		}

		/// <summary>
		/// Gets/Sets the Address value for the current FaceRegistration object
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
		public string Address
		{
			get
			{
				return _Address;
			}
			set
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if (_Address != value)
				{
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("Address", _Address, value);
					EntityChanged = true;
					_Address = value;
					_AddressChanged = true;
					OnPropertyChanged("Address");
				}
			}
		}
		/// <summary>
		/// Returns true if Address property has been changed
		/// </summary>
		public bool AddressChanged()
		{
			return _AddressChanged;
		}

		/// <summary>
		/// Gets/Sets the Notes value for the current FaceRegistration object
		/// </summary>
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 500)]
		public string Notes
		{
			get
			{
				return _Notes;
			}
			set
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if (_Notes != value)
				{
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("Notes", _Notes, value);
					EntityChanged = true;
					_Notes = value;
					_NotesChanged = true;
					OnPropertyChanged("Notes");
				}
			}
		}
		/// <summary>
		/// Returns true if Notes property has been changed
		/// </summary>
		public bool NotesChanged()
		{
			return _NotesChanged;
		}

		/// <summary>
		/// Gets/Sets the FaceRegisterType value for the current FaceRegistration object
		/// </summary>
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public FaceRegistrationType FaceRegisterType
		{
			get
			{
				return _FaceRegisterType;
			}
			set
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				// Setting a numeric value cast to the enum that has no named member is still
				// accepted and tracked.
				if (_FaceRegisterType != value)
				{
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("FaceRegisterType", _FaceRegisterType, value);
					EntityChanged = true;
					_FaceRegisterType = value;
					_FaceRegisterTypeChanged = true;
					OnPropertyChanged("FaceRegisterType");
				}
			}
		}
		/// <summary>
		/// Returns true if FaceRegisterType property has been changed
		/// </summary>
		public bool FaceRegisterTypeChanged()
		{
			return _FaceRegisterTypeChanged;
		}

		/// <summary>
		/// Gets/Sets the IncidentDateTime value for the current FaceRegistration object
		/// </summary>
		[DataColumn(ColIndex = 7, SqlDataType = SqlDbType.DateTime, AllowNull = true)]
		public DateTime IncidentDateTime
		{
			get
			{
				return _IncidentDateTime;
			}
			set
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				if (_IncidentDateTime != value)
				{
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("IncidentDateTime", _IncidentDateTime, value);
					EntityChanged = true;
					_IncidentDateTime = value;
					_IncidentDateTimeChanged = true;
					OnPropertyChanged("IncidentDateTime");
				}
			}
		}
		/// <summary>
		/// Returns true if IncidentDateTime property has been changed
		/// </summary>
		public bool IncidentDateTimeChanged()
		{
			return _IncidentDateTimeChanged;
		}

		/// <summary>
		/// Gets/Sets the AdditionalInfomation value for the current FaceRegistration object
		/// </summary>
		[DataColumn(ColIndex = 8, SqlDataType = SqlDbType.Xml, AllowNull = true)]
		public string AdditionalInfomation
		{
			get
			{
				return _AdditionalInfomation;
			}
			set
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				// The column is declared as SQL Xml, but the value is held and compared as a plain
				// string, so whitespace differences count as changes.
				if (_AdditionalInfomation != value)
				{
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("AdditionalInfomation", _AdditionalInfomation, value);
					EntityChanged = true;
					_AdditionalInfomation = value;
					_AdditionalInfomationChanged = true;
					OnPropertyChanged("AdditionalInfomation");
				}
			}
		}
		/// <summary>
		/// Returns true if AdditionalInfomation property has been changed
		/// </summary>
		public bool AdditionalInfomationChanged()
		{
			return _AdditionalInfomationChanged;
		}

		/// <summary>
		/// Gets/Sets the DateTimeAdded value for the current FaceRegistration object
		/// </summary>
		[DataColumn(ColIndex = 9, SqlDataType = SqlDbType.DateTime, AllowNull = false)]
		public DateTime DateTimeAdded
		{
			get
			{
				return _DateTimeAdded;
			}
			set
			{
				if (!this.IsEditable)
					throw new InvalidOperationException("Can't edit item.");

				// The column does not allow null, yet LoadFromDataReader can still leave
				// DateTime.MinValue here for a DBNull or 1753 value.
				if (_DateTimeAdded != value)
				{
					if (this.IsTrackingFieldChanges)
						TrackFieldValueChange("DateTimeAdded", _DateTimeAdded, value);
					EntityChanged = true;
					_DateTimeAdded = value;
					_DateTimeAddedChanged = true;
					OnPropertyChanged("DateTimeAdded");
				}
			}
		}
		/// <summary>
		/// Returns true if DateTimeAdded property has been changed
		/// </summary>
		public bool DateTimeAddedChanged()
		{
			return _DateTimeAddedChanged;
		}
		#endregion
		#region Foreign Keys
		[ForeignKey("FaceRegistrationsID", typeof(FaceRegistrationImage))]
		public SortedBindingList<FaceRegistrationImage> FaceRegistrationImages
		{
			get
			{
				// Loading happens only with a DataStore and a saved ID; an unsaved entity returns
				// whatever list it currently holds, which is empty at first.
				if (DataStore != null && this._FaceRegistrationsID > 0)
				{
					// The refresh time is copied to a local so it can be passed by ref. It is
					// stored back only after a reload, so a check that reports no change leaves
					// the recorded time as it was.
					DateTime tmpLastRefresh = _FaceRegistrationImagesUpdatedTime;
					if (this.CheckEntityChangedTime<FaceRegistrationImage>(ref tmpLastRefresh))
					{
						this._FaceRegistrationImages = DataStore.GetEntityList<FaceRegistrationImage>().Filter(EntityField.FaceRegistrationImage_FaceRegistrationsID, this._FaceRegistrationsID);
						this._FaceRegistrationImagesUpdatedTime = tmpLastRefresh;
					}
				}
				return _FaceRegistrationImages;
			}
			set
			{
				// Assigning a list does not update the refresh time, so the next read may replace
				// the list if a change is reported.
				_FaceRegistrationImages = value;
			}
		}
		#endregion
		#region AreFieldsEqual
		/// <summary>
		/// Determines whether object fields are equal to current instance
		/// </summary>
		/// <param name="obj">Other object to compare</param>
		/// <param name="includeCustomFields">true to include custom fields in comparison check</param>
		/// <returns>true, if custom field values are equal, otherwise false</returns>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// Null or an object of another type gives false. All ten column properties are
			// compared through their getters, and custom fields are checked only when
			// includeCustomFields is true; ImagesPath, the flags and the image list are never
			// compared.
			var that = obj as FaceRegistration;
			if (that != null)
			{
				if (this.FaceRegistrationsID == that.FaceRegistrationsID &&
				this.Name == that.Name &&
				this.Gender == that.Gender &&
				this.Birthday == that.Birthday &&
				this.Address == that.Address &&
				this.Notes == that.Notes &&
				this.FaceRegisterType == that.FaceRegisterType &&
				this.IncidentDateTime == that.IncidentDateTime &&
				this.AdditionalInfomation == that.AdditionalInfomation &&
				this.DateTimeAdded == that.DateTimeAdded)
				{
					return (!includeCustomFields) ? true : AreCustomFieldsEqual(obj); // if custom fields not being included in this comparison, return true
				}
				else
					return false;
			}
			else
				return false;
		}
		#endregion
	}
}
