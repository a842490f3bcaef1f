/*
 * Represents one row of the AlarmCategories table. Each column setter checks IsEditable, records
 * the change when tracking is on, sets EntityChanged and its own flag, and raises PropertyChanged.
 * The row stores only CategoryNameResID for its name; Resource and CategoryName resolve it through
 * DataStore and cache the result until the matching change check reports newer data.
 * AlarmOrgGroups and Alarms are cached lists of rows whose AlarmCategoryID equals this key. The
 * key is not an identity column, so its value comes from the caller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;

using Teldalia.Common.Data;
using Teldalia.Common.Client;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Interfaces;

namespace Teldalia.Common.Entities
{
    [Serializable()]
    [TableName("AlarmCategories")]
    public class AlarmCategory : TeldaliaBase, IEditableResource
    {
        #region Constants

        public const string TypeName = "AlarmCategory";

        /// <summary>
        /// Matches the GroupName column's FieldLength of 50. The setter does not enforce it.
        /// </summary>
        public const int MaxLengthGroupName = 50;
        #endregion Constants

        #region Resource
        /// <summary>
        /// Lazy lookup of the resource named by CategoryNameResID. It is fetched again when a
        /// DataStore and a positive ID exist and the Resource change check passes. The setter only
        /// replaces the cache and leaves CategoryNameResID, the timestamp and the change flags
        /// alone, so the stored key is unaffected.
        /// </summary>
        [System.NonSerialized]
        private Resource _Resource;
        [ForeignKey("CategoryNameResID", typeof(Resource))]
        public Resource Resource
        {
            get
            {
				DateTime checkTime = this._ResourceUpdatedTime;
                if (DataStore != null && this._CategoryNameResID > 0  &&
                    CheckEntityChangedTime<Resource>(ref checkTime))
				{
					_Resource = DataStore.FindEntityByID<Resource>(_CategoryNameResID);
					_ResourceUpdatedTime = checkTime;
				}
                return _Resource;
            }
            set { _Resource = value; }
        }

        /// <summary>
        /// In-memory state only: it has no column and no change flag, raises no PropertyChanged,
        /// and is dropped on serialization.
        /// </summary>
        [NonSerialized]
        private bool _Checked;
        public bool Checked
        {
            get { return _Checked; }
            set { _Checked = value; }
        }

        #endregion 

        #region EntityType support

        public override EntityType EntityType
        {
            get { return EntityType.AlarmCategory; }
        }

        #endregion EntityType support
        #region Fields

        /// <summary>
        /// Column values with their changed flags. The Resource and CategoryName timestamps are
        /// NonSerialized, and their initializers set them to MinValue in every constructor.
        /// </summary>
        private int _AlarmCategoryID  = new int();
        private bool _AlarmCategoryIDChanged  = false;

        private int _CategoryNameResID  = new int();
        private bool _CategoryNameResIDChanged  = false;
        [NonSerialized]
	    private DateTime _ResourceUpdatedTime = DateTime.MinValue;

			/// <summary>
			/// Called by ResetRelatedRefreshTimes. Resetting the Resource timestamp makes the next
			/// Resource read run its change check from the start.
			/// </summary>
			protected override void ResetCustomRelatedRefreshTimes()
			{
				_ResourceUpdatedTime = DateTime.MinValue;
			}




        /// <summary>
        /// Cached localized text. It has no changed flag and is never serialized or loaded from the
        /// database. It is read again once the resource texts have changed.
        /// </summary>
        private string _CategoryName = string.Empty;
        [NonSerialized]
        private DateTime _CategoryNameUpdatedTime = DateTime.MinValue;

        private bool _IsDeleted  = false;
        private bool _IsDeletedChanged  = false;

        private string _GroupName = string.Empty;
        private bool _GroupNameChanged  = false;

        /// <summary>
        /// The cached child lists start empty, so a category with ID 0 or without a DataStore
        /// yields empty lists until a lookup replaces them.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<AlarmOrgGroup> _AlarmOrgGroups = new SortedBindingList<AlarmOrgGroup>();
        private DateTime _AlarmOrgGroupsUpdatedTime = DateTime.MinValue;

        [NonSerialized]
        private SortedBindingList<Alarm> _Alarms = new SortedBindingList<Alarm>();
        private DateTime _AlarmsUpdatedTime = DateTime.MinValue;
        #endregion Fields
        #region Accessor methods

        /// <summary>
        /// Not marked IsIdentity, so the value is supplied by the caller, for example through the
        /// three-argument constructor.
        /// </summary>
        [SoftwareIdentity(SoftwareIdentities.AlarmCategoryID)]
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, 
            IsPrimaryKey = true)]
        public int AlarmCategoryID
        {
            get { return _AlarmCategoryID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_AlarmCategoryID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AlarmCategoryID", _AlarmCategoryID, value);
                    this.EntityChanged = true;
                    _AlarmCategoryID = value;
                    _AlarmCategoryIDChanged = true;
                    OnPropertyChanged("AlarmCategoryID");
		        }
            }
        }
        public bool AlarmCategoryIDChanged()
        {
            return _AlarmCategoryIDChanged;
        }

		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false
			)]
        public int CategoryNameResID
        {
            get { return _CategoryNameResID; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_CategoryNameResID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("CategoryNameResID", _CategoryNameResID, value);
                    this.EntityChanged = true;
                    _CategoryNameResID = value;
                    // Clearing the cached text makes the next CategoryName read look up the text
                    // for the new ID. Changing 12 to 15 drops the old name at once.
                    _CategoryName = string.Empty;
                    _CategoryNameResIDChanged = true;
                    OnPropertyChanged("CategoryNameResID");
		        }
            }
        }
        public bool CategoryNameResIDChanged()
        {
            return _CategoryNameResIDChanged;
        }
        [LocalizedResource]
        public string CategoryName
        {
            // An empty string means not loaded yet. If the lookup returns an empty string, the
            // lookup runs again on every read. A renamed category is read again.
            get
            {
                // The change check runs on every read, before the empty test. It receives the
                // field itself by ref, unlike the other getters, which pass a local copy.
                if (CheckEntityChangedTime<ResourceText>(ref _CategoryNameUpdatedTime) || _CategoryName == string.Empty)
                {
                    _CategoryName = Utilities.GetLocalizedResourceText(DataStore, _CategoryNameResID);
                }
                return _CategoryName;
            }
        }

        /// <summary>
        /// DefaultValue is only component metadata. The field initializer is what makes a new
        /// category start as not deleted.
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Bit, AllowNull = false
			)]
        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_IsDeleted != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    this.EntityChanged = true;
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

        /// <summary>
        /// Nullable column: NULL loads as string.Empty, and an empty name is left out of
        /// GetObjectData, so both come back as string.Empty.
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true,
            FieldLength = 50)]
        public string GroupName
        {
            get { return _GroupName; }
            set
            {
                if (!IsEditable)
                    throw new InvalidOperationException("Can't edit item.");

                if (_GroupName != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("GroupName", _GroupName, value);
                    this.EntityChanged = true;
                    _GroupName = value;
                    _GroupNameChanged = true;
                    OnPropertyChanged("GroupName");
                }
            }
        }
        public bool GroupNameChanged()
        {
            return _GroupNameChanged;
        }

		/// <summary>
		/// Filters the AlarmOrgGroup list again by this category's ID when that type's change check
		/// passes, and stores the filter result as returned.
		/// </summary>
		[ForeignKey("AlarmCategoryID", typeof(AlarmOrgGroup))]
		public SortedBindingList<AlarmOrgGroup> AlarmOrgGroups
		{
			get
			{
				DateTime checkTime = this._AlarmOrgGroupsUpdatedTime;
                if (DataStore != null && this._AlarmCategoryID > 0  &&
                    CheckEntityChangedTime<AlarmOrgGroup>(ref checkTime))
				{
					_AlarmOrgGroups = DataStore.GetEntityList<AlarmOrgGroup>().Filter(EntityField.AlarmOrgGroup_AlarmCategoryID, _AlarmCategoryID);
					_AlarmOrgGroupsUpdatedTime = checkTime;
				}
				return _AlarmOrgGroups;
			}
			set
			{
				_AlarmOrgGroups = value;
			}
		}

		/// <summary>
		/// Alarms whose AlarmCategoryID equals this key, reloaded when the Alarm change check
		/// passes. The setter replaces the cache without touching the timestamp.
		/// </summary>
		[ForeignKey("AlarmCategoryID", typeof(Alarm))]
		public SortedBindingList<Alarm> Alarms
		{
			get
			{
				DateTime checkTime = this._AlarmsUpdatedTime;
                if (DataStore != null && this._AlarmCategoryID > 0  &&
                    CheckEntityChangedTime<Alarm>(ref checkTime))
				{
					_Alarms = DataStore.GetEntityList<Alarm>().Filter(EntityField.Alarm_AlarmCategoryID, _AlarmCategoryID);
					_AlarmsUpdatedTime = checkTime;
				}
				return _Alarms;
			}
			set
			{
				_Alarms = value;
			}
		}

        #endregion Accessor methods

        #region Constructors/Destructors

        public AlarmCategory()
            : base()
        {
            this.CustomConstructor();
        }

        /// <summary>
        /// Assigns the fields directly, so the new instance has no changed flags or EntityChanged
        /// set, and IsEditable is not checked. IsDeleted keeps its false default.
        /// </summary>
        public AlarmCategory
        (
            int __AlarmCategoryID,
            int __CategoryNameResID,
            string __GroupName
        )
            : base()
        {
			this.CustomConstructor();
            this._AlarmCategoryID = __AlarmCategoryID;
            this._CategoryNameResID = __CategoryNameResID;
            this._GroupName = __GroupName;
        }

        /// <summary>
        /// Each entry is optional and falls back to the field default. The exception is
        /// EntityChanged, which GetObjectData always writes and which is read without a guard after
        /// ResetChangeFlags has cleared it.
        /// </summary>
        public AlarmCategory(SerializationInfo info, StreamingContext context) 
        {
			Dictionary<string,object> values = new Dictionary<string,object>();
			SerializationInfoEnumerator infoenum = info.GetEnumerator();
			SerializationEntry entry;
			while(infoenum.MoveNext())
			{
				entry = infoenum.Current;
				values[entry.Name] = entry.Value;
			}
			
            try { if (values.ContainsKey("AlarmCategoryID")) _AlarmCategoryID= (int)Convert.ChangeType(values["AlarmCategoryID"], typeof(int)); }
			catch {}

            try { if (values.ContainsKey("CategoryNameResID")) _CategoryNameResID= (int)Convert.ChangeType(values["CategoryNameResID"], typeof(int)); }
			catch {}

            try { if(values.ContainsKey("IsDeleted")) _IsDeleted= (bool)Convert.ChangeType(values["IsDeleted"], typeof(bool)); }
			catch {}

            try { if (values.ContainsKey("GroupName")) _GroupName = (string)Convert.ChangeType(values["GroupName"], typeof(string)); }
			catch {}

			this.RestoreCustomObjectData(values);
			this.ResetChangeFlags();
			this.EntityChanged = (bool)Convert.ChangeType(values["EntityChanged"], typeof(bool));
        }

        #endregion Constructors/Destructors

        #region Serialization and DataReader load

        /// <summary>
        /// Writes non-default columns only. CategoryName, the cached entities and Checked are never
        /// written, so the name is looked up again after deserialization.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (_AlarmCategoryID != 0) info.AddValue("AlarmCategoryID", _AlarmCategoryID);
            if (_CategoryNameResID != 0) info.AddValue("CategoryNameResID", _CategoryNameResID);
            if (_IsDeleted) info.AddValue("IsDeleted", _IsDeleted);
            if (_GroupName != string.Empty) info.AddValue("GroupName", _GroupName);
			info.AddValue("EntityChanged", this.EntityChanged);
			this.GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Per-column try blocks keep a missing or mistyped column from aborting the load. The
        /// cached CategoryName is left as it is, and only the CategoryNameResID setter clears it.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try { _AlarmCategoryID= (int)dr["AlarmCategoryID"]; }
            catch {}
            try { _CategoryNameResID = (int)dr["CategoryNameResID"]; }
            catch { }
            try { _IsDeleted = (dr["IsDeleted"] == DBNull.Value) ? false : Convert.ToBoolean(dr["IsDeleted"]); }
            catch { }
            try { _GroupName = (dr["GroupName"] == DBNull.Value) ? string.Empty : (string)dr["GroupName"]; }
            catch { }

            this.CustomLoadFromReader();
        }
        #endregion Serialization and DataReader load

        #region References to other entities

        /// <summary>
        /// Only the custom hook runs, and its override resets the Resource timestamp. The two
        /// child-list timestamps are left as they are.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {

            this.ResetCustomRelatedRefreshTimes();
        }

        #endregion Relationships

        #region Object Identity

        /// <summary>
        /// Settable only while the key is 0 or negative, and any later assignment throws. It
        /// bypasses IsEditable, change tracking and PropertyChanged, and reports the new value
        /// through OnIdChanged.
        /// </summary>
        public override int ID
        {
            get { return _AlarmCategoryID; }
            set
            {
                if (_AlarmCategoryID <= 0)
                {
                    _AlarmCategoryID = value;
                    OnIdChanged(value);
					return;
                }
                throw new InvalidRequestException(SeverityLevel.Critical,
					LoggingLevel.Production, "AlarmCategory", "attempt to change ID value");
            }
        }
        #endregion Object Identity

        #region Object Cloning
        public new AlarmCategory Clone()
        {
            return (AlarmCategory)base.Clone();
        }
        #endregion Object Cloning

        #region Reset Changed Flags
        /// <summary>
        /// Clears EntityChanged and the four column flags, then the custom ones.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            this.EntityChanged = false;
            _AlarmCategoryIDChanged  = false;
            _CategoryNameResIDChanged  = false;
            _IsDeletedChanged  = false;
            _GroupNameChanged  = false;
        }
        #endregion Reset Changed Flags

        #region AreFieldsEqual

        /// <summary>
        /// Compares the four columns only. CategoryName, Resource and Checked are ignored, so two
        /// categories that differ only in Checked are equal. A null argument or one of another type
        /// gives false.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            AlarmCategory other = obj as AlarmCategory;
            if (other != null &&
                this.AlarmCategoryID == other.AlarmCategoryID &&
                this.CategoryNameResID == other.CategoryNameResID &&
                this.IsDeleted == other.IsDeleted &&
                this.GroupName == other.GroupName &&
                true)
            {
                if (!includeCustomFields)
                {
                    return true;
                }
                else
                {
                    return this.AreCustomFieldsEqual(obj);
                }
            }
            else
            {
                return false;
            }
        }

        #endregion AreFieldsEqual
    }
}
