using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Data;
using System.ComponentModel.Design;
using Microsoft.Win32;
using System.IO.Ports;
using System.Management;

using Teldalia.Common.Data;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Exceptions;


namespace Teldalia.Common.Entities
{
	/// <summary>
	/// Describes UsagePurpose entity.
	/// </summary>
	[Serializable]
	[TableName("UsagePurposes")]
	public class UsagePurpose : TeldaliaBase, INotifyPropertyChanged, ISerializable, ITeldaliaTreeNode
	{
		/// <summary>
		/// Type key string for this entity; it should stay in step with the EntityType value
		/// returned below.
		/// </summary>
		public const string TypeName = "UsagePurpose";

		#region Private data
		private int _UsagePurposeID; private bool _UsagePurposeIDChanged = false;
		private int _Category; private bool _CategoryChanged = false;
		private int _UsagePurposeNameResID; private bool _UsagePurposeNameResIDChanged = false;
		/// <summary>
		/// Localized text cache. It has no change flag and is not serialized, so each copy loads
		/// its own text on first read.
		/// </summary>
		private string _UsagePurposeName = string.Empty;
		private bool _IsDeleted; private bool _IsDeletedChanged = false;
		#endregion Private data

		/// <summary>
		/// Default constructor
		/// </summary>
		public UsagePurpose() : base()
		{
			CustomConstructor();
		}

		/// <summary>
		/// Constructors with only required and key fields
		/// </summary>
		
		public UsagePurpose(int __UsagePurposeID, int? __Category, int __UsagePurposeNameResID) : base()
		{
			CustomConstructor();
			// The primary key is supplied by the caller. Unlike TrackingCoordinatesSetting, this
			// key column is not marked as identity.
			_UsagePurposeID = __UsagePurposeID;
			_Category = (__Category == null ? 0 : __Category.Value);
			_UsagePurposeNameResID = __UsagePurposeNameResID;
		}

		public override EntityType EntityType { get { return EntityType.UsagePurpose; } }

		#region Serialization support
		/// <summary>
		/// Constructor with which object is serialized
		/// </summary>
		public UsagePurpose(SerializationInfo info, StreamingContext context)
		   : base(info, context)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();

			SerializationEntry entry;
			System.Runtime.Serialization.SerializationInfoEnumerator iter = info.GetEnumerator();
			while (iter.MoveNext())
			{
				entry = iter.Current;
				values[entry.Name] = entry.Value;
			}

			// A missing key means GetObjectData left it out as 0 or false. A value that cannot be
			// converted is ignored.
			try { if (values.ContainsKey("UsagePurposeID")) _UsagePurposeID = (int)Convert.ChangeType(values["UsagePurposeID"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("Category")) _Category = (int)Convert.ChangeType(values["Category"], typeof(int)); }
			catch { }
			try { if (values.ContainsKey("UsagePurposeNameResID")) _UsagePurposeNameResID = (int)Convert.ChangeType(values["UsagePurposeNameResID"], typeof(int)); }
			catch { }
			// IsDeleted is only written when true, so a missing key keeps the default false.
			try { if (values.ContainsKey("IsDeleted")) _IsDeleted = (bool)Convert.ChangeType(values["IsDeleted"], typeof(bool)); }
			catch { }
			RestoreCustomObjectData(values);
			// Clears the per-field change flags so the new copy starts with no pending field
			// changes.
			ResetChangeFlags();
			// Read without a guard, because GetObjectData always writes EntityChanged.
			this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
		}

		/// <summary>
		/// Function called when object serialized
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
				if (UsagePurposeID != 0) info.AddValue("UsagePurposeID", UsagePurposeID);
				if (Category != 0) info.AddValue("Category", Category);
				if (UsagePurposeNameResID != 0) info.AddValue("UsagePurposeNameResID", UsagePurposeNameResID);
				// False is the default and is left out; the deserializing constructor reads a
				// missing key back as false.
				if (IsDeleted == true) info.AddValue("IsDeleted", IsDeleted);
			info.AddValue("EntityChanged", this.EntityChanged);
			GetCustomObjectData(info, context);
		}
		#endregion Serialization support

		#region Data access //////////////////////////////////////////////
		/// <summary>
		/// Fills fields straight from a row with no change flags or events. A column that fails to
		/// read keeps its previous value.
		/// </summary>
		public override void LoadFromDataReader(IDataReader dr)
		{
			try { _UsagePurposeID = (int)dr["UsagePurposeID"]; }
			catch { }
			try { _Category = (dr["Category"] == DBNull.Value) ? 0 : (int)dr["Category"]; }
			catch { }
			try { _UsagePurposeNameResID = (int)dr["UsagePurposeNameResID"]; }
			catch { }
			// Convert.ToBoolean accepts bit values as well as numeric ones, where a direct cast
			// would only accept a boxed bool. DBNull reads as false.
			try { _IsDeleted = ((dr["IsDeleted"] == DBNull.Value) ? false : Convert.ToBoolean(dr["IsDeleted"])); }
			catch { }

			this.CustomLoadFromReader();
		}
		#endregion Data access //////////////////////////////////////////////

		#region Related objects access support functions

		/// <summary>
		/// There is no related object here, so only the custom refresh times are reset.
		/// </summary>
		public override void ResetRelatedRefreshTimes()
		{
			ResetCustomRelatedRefreshTimes();
		}
		#endregion Related objects access support functions 

		/// <summary>
		/// A unique identifier for the entity (see Teldalia.Common.Entities.TeldaliaBase).
		/// </summary>
		public override int ID
		{
			get
			{
				return this._UsagePurposeID;
			}
			set
			{
				// The ID can be assigned only while unset (zero or negative). A later change
				// throws.
				if (this._UsagePurposeID <= 0)
				{
					this._UsagePurposeID = value;
					OnIdChanged(value);
				}
				else
				{
					// attempt to change ID.
					throw new InvalidRequestException(SeverityLevel.Critical, Teldalia.Common.Exceptions.LoggingLevel.Production, "UsagePurpose", "attempt to change ID value");
				}
			}
		}

		public UsagePurpose Clone()
		{
			return (UsagePurpose)base.Clone();
		}

		#region Changes tracking support
		/// <summary>
		/// Resets internal indications of changes. Changes occur in specific field are tracked with xxxChanged bools.
		/// When a specific field is updated, all the objects is serialized, but only changed fields are applied to 
		/// the database object.
		/// </summary>
		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		private void _ResetChangeFlags()
		{
			EntityChanged = false;
			_UsagePurposeIDChanged = false;
			_CategoryChanged = false;
			_UsagePurposeNameResIDChanged = false;
			_IsDeletedChanged = false;
		}
		#endregion Changes tracking support

		#region Public properties
		/// <summary>
		/// Gets or sets UsagePurposeID value.
		/// </summary>
		[SoftwareIdentity(100000)]
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true)]
		public int UsagePurposeID
		{
			get { return _UsagePurposeID; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_UsagePurposeID != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("UsagePurposeID", _UsagePurposeID, value); 
					EntityChanged = true; 

					_UsagePurposeID = value; _UsagePurposeIDChanged = true; 
					OnPropertyChanged("UsagePurposeID"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether UsagePurposeID changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool UsagePurposeIDChanged() { return _UsagePurposeIDChanged; }

		/// <summary>
		/// Gets or sets Category value.
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int Category
		{
			get { return _Category; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_Category != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("Category", _Category, value); 
					EntityChanged = true; 

					_Category = value; _CategoryChanged = true; 
					OnPropertyChanged("Category"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether Category changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool CategoryChanged() { return _CategoryChanged; }

		/// <summary>
		/// Gets or sets UsagePurposeNameResID value.
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false)]
		public int UsagePurposeNameResID
		{
			get { return _UsagePurposeNameResID; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_UsagePurposeNameResID != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("UsagePurposeNameResID", _UsagePurposeNameResID, value); 
					EntityChanged = true; 

					_UsagePurposeNameResID = value; _UsagePurposeName = string.Empty; _UsagePurposeNameResIDChanged = true; 
					OnPropertyChanged("UsagePurposeNameResID"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether UsagePurposeNameResID changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool UsagePurposeNameResIDChanged() { return _UsagePurposeNameResIDChanged; }

		/// <summary>
		/// Returns and loads from server UsagePurposeName, a resource with UsagePurposeNameResID ResourceID and current user's CultureInfo. Note that after first load the value is cached.
		/// </summary>
		[LocalizedResource()]
		public string UsagePurposeName
		{
			get
			{
				// Loaded on the first read and cached. An empty string means "not loaded yet", so
				// an empty localized text is looked up again on every read.
				if (_UsagePurposeName == string.Empty) _UsagePurposeName = Utilities.GetLocalizedResourceText(DataStore, _UsagePurposeNameResID);
				return _UsagePurposeName;
			}
		}

		/// <summary>
		/// Gets or sets IsDeleted value.
		/// </summary>
		[DefaultValue(typeof(bool), "false")]
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Bit, AllowNull = false)]
		public bool IsDeleted
		{
			get { return _IsDeleted; }
			set { if (IsEditable == false) throw new InvalidOperationException("Can't edit item.");
if (_IsDeleted != value) 
				{ 
					if (this.IsTrackingFieldChanges) TrackFieldValueChange("IsDeleted", _IsDeleted, value); 
					EntityChanged = true; 

					_IsDeleted = value; _IsDeletedChanged = true; 
					OnPropertyChanged("IsDeleted"); 
				} 
			}
		}

		/// <summary>
		/// Returns bool value indicating whether IsDeleted changed (so, entity should be updated to DB/sent to server)
		/// </summary>
		public bool IsDeletedChanged() { return _IsDeletedChanged; }

		#endregion Public properties

		/// <summary>
		/// Compares the stored columns only; the cached UsagePurposeName is not part of equality.
		/// </summary>
		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			UsagePurpose Obj = (obj as UsagePurpose);
			if (Obj != null)
			{
				if ((UsagePurposeID == Obj.UsagePurposeID) && (Category == Obj.Category) && (UsagePurposeNameResID == Obj.UsagePurposeNameResID) && (IsDeleted == Obj.IsDeleted))
				{
					if (includeCustomFields == false) return true;
					return AreCustomFieldsEqual(obj);
				}
			}
			return false;
		}

        #region ITeldaliaTreeNode Support

        #region GetNodeType
        /// <summary>
        /// This entity supports only DisplayText as a tree node. Every other ITeldaliaTreeNode
        /// member throws NotSupportedException.
        /// </summary>
        TeldaliaNodeType ITeldaliaTreeNode.GetNodeType()
        {
            throw new NotSupportedException();
        }
        #endregion GetNodeType

        #region GetImageType
        TeldaliaNodeType ITeldaliaTreeNode.GetImageType()
        {
            throw new NotSupportedException();
        }
        #endregion GetImageType

        #region Guid
        Guid ITeldaliaTreeNode.Guid
        {
            get { throw new NotSupportedException(); }
        }
        #endregion Guid

        #region ID
        /// <summary>
        /// Explicit implementation: the public ID property returns UsagePurposeID, but the same
        /// call through ITeldaliaTreeNode throws.
        /// </summary>
        int ITeldaliaTreeNode.ID
        {
            get { throw new NotSupportedException(); }
        }
        #endregion ID

        #region DisplayText
        string ITeldaliaTreeNode.DisplayText
        {
            // Reading this can trigger the localized resource lookup in UsagePurposeName.
            get { return UsagePurposeName; }
        }
        #endregion DisplayText

        #region ChildNodes
        Teldalia.Common.Generic.SortedBindingList<ITeldaliaTreeNode> ITeldaliaTreeNode.ChildNodes
        {
            get
            {
                throw new NotSupportedException();
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        #endregion ChildNodes

        #endregion ITeldaliaTreeNode Support
	}
}
