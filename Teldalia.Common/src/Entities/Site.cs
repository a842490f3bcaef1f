/*
 * Maps one row of the Sites table onto an entity that change tracking, data binding, binary
 * serialization and a display tree all read from. Rows come in through LoadFromDataReader, and
 * serialized copies come back through the SerializationInfo constructor. Every scalar property
 * setter goes through the same gate: an editability check, an equality skip, optional field
 * tracking, then the EntityChanged flag, a per-field Changed flag and a PropertyChanged event. The
 * CustomGroup and child-list getters pull from DataStore only when a stored timestamp and
 * CheckEntityChangedTime say the cached copy is stale. ResetChangeFlags must run after any bulk
 * load so that the loaded values do not read as user edits.
 */
using System;
using System.Collections.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Data;
using System.ComponentModel;
using Teldalia.Common.Generic;

namespace Teldalia.Common.Entities
{
    [TableName("Sites")]
    [Serializable]
    public partial class Site : TeldaliaBase, INotifyPropertyChanged, System.Runtime.Serialization.ISerializable, ITeldaliaTreeNode
    {
        /// <summary>
        /// The length limits match the FieldLength values on the DataColumn attributes below, such
        /// as 250 for Address and 80 for Description. Nothing in this class checks a value against
        /// them, so any enforcement happens wherever these constants are read.
        /// </summary>
        public const string TypeName = "Site";
        public const int MaxLengthName = 50;
        public const int MaxLengthCountry = 50;
        public const int MaxLengthState = 50;
        public const int MaxLengthCity = 50;
        public const int MaxLengthTimeZone = 50;
        public const int MaxLengthCompany = 50;
        public const int MaxLengthAddress = 250;
        public const int MaxLengthPolicePhone = 20;
        public const int MaxLengthFirePhone = 20;
        public const int MaxLengthPhone = 20;
        public const int MaxLengthPrimaryContact = 100;
        public const int MaxLengthSecondaryContact = 100;
        public const int MaxLengthAssetOwner = 50;
        public const int MaxLengthMaintenanceCo = 50;
        public const int MaxLengthDescription = 80;
        public const int MaxLengthReserved1 = 50;
        public const int MaxLengthReserved2 = 50;
        public const int MaxLengthEmail = 100;

        #region SerializationHandling

        /// <summary>
        /// Rebuilds an instance from the name/value pairs that GetObjectData wrote. Fields are
        /// assigned directly rather than through properties, so no IsEditable check, tracking or
        /// PropertyChanged event runs while restoring.
        /// </summary>
        public Site(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Copying the entries into a dictionary lets each field be probed with ContainsKey.
            // SerializationInfo.GetValue throws on a name it does not hold, and GetObjectData
            // leaves default values out of the stream on purpose.
            Dictionary<string, object> data = new Dictionary<string, object>();

            foreach (System.Runtime.Serialization.SerializationEntry entry in info)
            {
                data[entry.Name] = entry.Value;
            }

            // Get field values
            try
            {
                // Each field has its own try/catch, so a missing key or a failed conversion leaves
                // just that field at its initializer value and the rest still load. For SiteID
                // that initializer is 0.
                if (data.ContainsKey("SiteID"))
                {
                    // Convert.ChangeType lets a stored value of another numeric type still land in
                    // the int field. For example, a long 42 becomes the int 42, while a value too
                    // large for int throws and is swallowed here.
                    _SiteID = (int)Convert.ChangeType(data["SiteID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("CustomGroupID"))
                {
                    _CustomGroupID = (int)Convert.ChangeType(data["CustomGroupID"], typeof(int));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Name"))
                {
                    // A null Name written by GetObjectData comes back as null, because
                    // Convert.ChangeType returns null for a null value when the target is a
                    // reference type.
                    _Name = (string)Convert.ChangeType(data["Name"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Country"))
                {
                    _Country = (string)Convert.ChangeType(data["Country"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("State"))
                {
                    _State = (string)Convert.ChangeType(data["State"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("City"))
                {
                    _City = (string)Convert.ChangeType(data["City"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Latitude"))
                {
                    // Coordinates missing from the stream mean GetObjectData saw 0, and the field
                    // initializer gives back that same 0. So the round trip is exact even though
                    // the value itself was never written.
                    _Latitude = (double)Convert.ChangeType(data["Latitude"], typeof(double));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Longitude"))
                {
                    _Longitude = (double)Convert.ChangeType(data["Longitude"], typeof(double));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("TimeZone"))
                {
                    _TimeZone = (string)Convert.ChangeType(data["TimeZone"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Company"))
                {
                    _Company = (string)Convert.ChangeType(data["Company"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Address"))
                {
                    _Address = (string)Convert.ChangeType(data["Address"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("PolicePhone"))
                {
                    _PolicePhone = (string)Convert.ChangeType(data["PolicePhone"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("FirePhone"))
                {
                    _FirePhone = (string)Convert.ChangeType(data["FirePhone"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Phone"))
                {
                    _Phone = (string)Convert.ChangeType(data["Phone"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("PrimaryContact"))
                {
                    _PrimaryContact = (string)Convert.ChangeType(data["PrimaryContact"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("SecondaryContact"))
                {
                    _SecondaryContact = (string)Convert.ChangeType(data["SecondaryContact"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("DateTimeAdded"))
                {
                    // DateTimeAdded is always written, so this key is present in any stream this
                    // class produced. An older stream without it leaves DateTime.MinValue.
                    _DateTimeAdded = (DateTime)Convert.ChangeType(data["DateTimeAdded"], typeof(DateTime));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("IsDeleted"))
                {
                    // IsDeleted is written only when true, so a missing key correctly restores
                    // false.
                    _IsDeleted = (bool)Convert.ChangeType(data["IsDeleted"], typeof(bool));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("AssetOwner"))
                {
                    _AssetOwner = (string)Convert.ChangeType(data["AssetOwner"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("MaintenanceCo"))
                {
                    _MaintenanceCo = (string)Convert.ChangeType(data["MaintenanceCo"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Description"))
                {
                    _Description = (string)Convert.ChangeType(data["Description"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("DateTimeOpened"))
                {
                    _DateTimeOpened = (DateTime)Convert.ChangeType(data["DateTimeOpened"], typeof(DateTime));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Reserved1"))
                {
                    _Reserved1 = (string)Convert.ChangeType(data["Reserved1"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Reserved2"))
                {
                    _Reserved2 = (string)Convert.ChangeType(data["Reserved2"], typeof(string));
                }
            }
            catch { }
            try
            {
                if (data.ContainsKey("Email"))
                {
                    _Email = (string)Convert.ChangeType(data["Email"], typeof(string));
                }
            }
            catch { }
            // Unlike the fields above, this read has no ContainsKey guard. A stream without an
            // EntityChanged entry makes the dictionary indexer throw KeyNotFoundException and
            // stops deserialization.
            EntityChanged = (bool)Convert.ChangeType(data["EntityChanged"], typeof(bool));

            // The whole dictionary goes to the partial-class hook, so custom members are restored
            // from the same entries that GetCustomObjectData added.
            RestoreCustomObjectData(data);

            // Runs last so that no per-field changed flag set during restore survives. The
            // serialized EntityChanged value is then applied again.
            ResetChangeFlags();
            EntityChanged = (bool)Convert.ChangeType(data["EntityChanged"], typeof(bool));
        }

        /// <summary>
        /// Writes only the fields that differ from their defaults: non-zero numbers, true booleans
        /// and strings that are not string.Empty. The constructor above relies on a missing name
        /// meaning the default. A null string still counts as different from string.Empty and is
        /// written as a null entry.
        /// </summary>
        public void GetObjectData(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
        {
            if (_SiteID != default(int))
                info.AddValue("SiteID", _SiteID); 
            if (_CustomGroupID != default(int))
                info.AddValue("CustomGroupID", _CustomGroupID); 
            if (_Name != string.Empty)
                info.AddValue("Name", _Name); 
            if (_Country != string.Empty)
                info.AddValue("Country", _Country); 
            if (_State != string.Empty)
                info.AddValue("State", _State); 
            if (_City != string.Empty)
                info.AddValue("City", _City); 
            if (_Latitude != default(double))
                info.AddValue("Latitude", _Latitude); 
            if (_Longitude != default(double))
                info.AddValue("Longitude", _Longitude); 
            if (_TimeZone != string.Empty)
                info.AddValue("TimeZone", _TimeZone); 
            if (_Company != string.Empty)
                info.AddValue("Company", _Company); 
            if (_Address != string.Empty)
                info.AddValue("Address", _Address); 
            if (_PolicePhone != string.Empty)
                info.AddValue("PolicePhone", _PolicePhone); 
            if (_FirePhone != string.Empty)
                info.AddValue("FirePhone", _FirePhone); 
            if (_Phone != string.Empty)
                info.AddValue("Phone", _Phone); 
            if (_PrimaryContact != string.Empty)
                info.AddValue("PrimaryContact", _PrimaryContact); 
            if (_SecondaryContact != string.Empty)
                info.AddValue("SecondaryContact", _SecondaryContact); 
            // Both DateTime fields are written unconditionally, even when they hold
            // DateTime.MinValue.
            info.AddValue("DateTimeAdded", _DateTimeAdded); 
            if (_IsDeleted != default(bool))
                info.AddValue("IsDeleted", _IsDeleted); 
            if (_AssetOwner != string.Empty)
                info.AddValue("AssetOwner", _AssetOwner); 
            if (_MaintenanceCo != string.Empty)
                info.AddValue("MaintenanceCo", _MaintenanceCo); 
            if (_Description != string.Empty)
                info.AddValue("Description", _Description); 
            info.AddValue("DateTimeOpened", _DateTimeOpened); 
            if (_Reserved1 != string.Empty)
                info.AddValue("Reserved1", _Reserved1); 
            if (_Reserved2 != string.Empty)
                info.AddValue("Reserved2", _Reserved2); 
            if (_Email != string.Empty)
                info.AddValue("Email", _Email); 
            // EntityChanged is always written because the deserializing constructor reads it
            // without a presence check.
            info.AddValue("EntityChanged", EntityChanged);

            // Custom members are appended after the generated ones. RestoreCustomObjectData reads
            // them back from the same flat set of names, so a custom name must not clash with a
            // field name above.
            GetCustomObjectData(info, context);
        }
        #endregion
        #region Data Members
		
        /// <summary>
        /// Has no initializer, so it is 0 until a reader, the serializer or an ID assignment sets
        /// it. The ID setter and every related-entity getter treat a value of 0 or less as "not yet
        /// stored".
        /// </summary>
        private Int32 _SiteID;
        /// <summary>
        /// Each field has a companion Changed flag. Only its property setter sets the flag to true,
        /// and ResetChangeFlags clears it, so a flag means the field was edited through its
        /// property since the last reset.
        /// </summary>
        private Boolean _SiteIDChanged;

        /// <summary>
        /// A value of 0 means "no group", both here and in LoadFromDataReader, which maps a NULL
        /// column to 0.
        /// </summary>
        private Int32 _CustomGroupID = 0;
        private Boolean _CustomGroupIDChanged;

        /// <summary>
        /// This cached reference is not serialized, so a deserialized Site starts with no
        /// CustomGroup object. The getter can reload it from DataStore because _CustomGroupID
        /// itself is serialized.
        /// </summary>
        [NonSerialized()]
        private CustomGroup _CustomGroup;
        /// <summary>
        /// Holds the change time returned by the last successful reload. It is passed by ref to
        /// CheckEntityChangedTime, which decides whether the cache is stale.
        /// </summary>
        private DateTime _CustomGroupUpdatedTime = DateTime.MinValue;

        private String _Name = String.Empty;
        private Boolean _NameChanged;

        private String _Country = String.Empty;
        private Boolean _CountryChanged;

        private String _State = String.Empty;
        private Boolean _StateChanged;

        private String _City = String.Empty;
        private Boolean _CityChanged;

        private Double _Latitude = 0;
        private Boolean _LatitudeChanged;

        private Double _Longitude = 0;
        private Boolean _LongitudeChanged;

        private String _TimeZone = String.Empty;
        private Boolean _TimeZoneChanged;

        private String _Company = String.Empty;
        private Boolean _CompanyChanged;

        private String _Address = String.Empty;
        private Boolean _AddressChanged;

        private String _PolicePhone = String.Empty;
        private Boolean _PolicePhoneChanged;

        private String _FirePhone = String.Empty;
        private Boolean _FirePhoneChanged;

        private String _Phone = String.Empty;
        private Boolean _PhoneChanged;

        private String _PrimaryContact = String.Empty;
        private Boolean _PrimaryContactChanged;

        private String _SecondaryContact = String.Empty;
        private Boolean _SecondaryContactChanged;

        /// <summary>
        /// DateTime.MinValue stands for "no value" throughout this class. LoadFromDataReader maps
        /// both NULL and SQL's smallest datetime to it, and the Local* properties return it
        /// unchanged.
        /// </summary>
        private DateTime _DateTimeAdded = DateTime.MinValue;
        private Boolean _DateTimeAddedChanged;

        private Boolean _IsDeleted = false;
        private Boolean _IsDeletedChanged;

        private String _AssetOwner = String.Empty;
        private Boolean _AssetOwnerChanged;

        private String _MaintenanceCo = String.Empty;
        private Boolean _MaintenanceCoChanged;

        private String _Description = String.Empty;
        private Boolean _DescriptionChanged;

        private DateTime _DateTimeOpened = DateTime.MinValue;
        private Boolean _DateTimeOpenedChanged;

        private String _Reserved1 = String.Empty;
        private Boolean _Reserved1Changed;

        private String _Reserved2 = String.Empty;
        private Boolean _Reserved2Changed;

        private String _Email = String.Empty;
        private Boolean _EmailChanged;

        /// <summary>
        /// The child collections are excluded from serialization and start out empty. A getter
        /// replaces a collection with a filtered DataStore query once the Site has a positive ID
        /// and the timestamp check reports newer data.
        /// </summary>
        [NonSerialized()]
        private SortedBindingList<AdministrativeDistrict> _AdministrativeDistricts = new SortedBindingList<AdministrativeDistrict>();
        private DateTime _AdministrativeDistrictsUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<Device> _Devices = new SortedBindingList<Device>();
        private DateTime _DevicesUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<Marker> _Markers = new SortedBindingList<Marker>();
        private DateTime _MarkersUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<Server> _Servers = new SortedBindingList<Server>();
        private DateTime _ServersUpdatedTime = DateTime.MinValue;

        [NonSerialized()]
        private SortedBindingList<SitePermission> _SitePermissions = new SortedBindingList<SitePermission>();
        private DateTime _SitePermissionsUpdatedTime = DateTime.MinValue;
		
		#endregion;
		
		/// <summary>
		/// CustomConstructor is the partial-class hook, and both public constructors call it before
		/// doing anything else.
		/// </summary>
		public Site() { CustomConstructor();}

        /// <summary>
        /// Fills every editable column except SiteID, DateTimeAdded and IsDeleted, which stay at
        /// their defaults. Fields are written directly, so no Changed flags are set and no tracking
        /// or notification runs. A null __CustomGroupID becomes 0 and a null __DateTimeOpened
        /// becomes DateTime.MinValue, which is default(DateTime).
        /// </summary>
        public Site(Int32? __CustomGroupID, String __Name, String __Country, String __State, String __City, Double __Latitude, Double __Longitude, String __TimeZone, String __Company, String __Address, String __PolicePhone, String __FirePhone, String __Phone, String __PrimaryContact, String __SecondaryContact, String __AssetOwner, String __MaintenanceCo, String __Description, DateTime? __DateTimeOpened, String __Reserved1, String __Reserved2, String __Email)
        {
            // Called first, so any field values the hook sets are then overwritten by the
            // constructor arguments.
            CustomConstructor();
            _CustomGroupID = __CustomGroupID.GetValueOrDefault();
            _Name = __Name;
            _Country = __Country;
            _State = __State;
            _City = __City;
            _Latitude = __Latitude;
            _Longitude = __Longitude;
            _TimeZone = __TimeZone;
            _Company = __Company;
            _Address = __Address;
            _PolicePhone = __PolicePhone;
            _FirePhone = __FirePhone;
            _Phone = __Phone;
            _PrimaryContact = __PrimaryContact;
            _SecondaryContact = __SecondaryContact;
            _AssetOwner = __AssetOwner;
            _MaintenanceCo = __MaintenanceCo;
            _Description = __Description;
            _DateTimeOpened = __DateTimeOpened.GetValueOrDefault();
            _Reserved1 = __Reserved1;
            _Reserved2 = __Reserved2;
            _Email = __Email;
        }

        /// <summary>
        /// Callers get the entity kind through this override instead of through a type check.
        /// </summary>
        public override EntityType EntityType
        {
            get
            {
                return EntityType.Site;
            }
        }

        #region Load From DataReader Method

        /// <summary>
        /// Copies one reader row into the fields, skipping the setters, so loading raises no
        /// PropertyChanged events and sets no Changed flags. Each column has its own try/catch, so
        /// a missing column or a failed cast keeps that field's previous value and loading goes on.
        /// </summary>
        public override void LoadFromDataReader(System.Data.IDataReader dr)
        {
            // Load values
            try { _SiteID = (Int32)dr["SiteID"]; }
            catch { }
            // A NULL foreign key becomes 0, which the CustomGroup getter treats as "no group" and
            // never looks up.
            try { _CustomGroupID = dr["CustomGroupID"] == DBNull.Value ? 0 : (Int32)dr["CustomGroupID"]; }
            catch { }
            // Nullable text columns become string.Empty, never null. This matches the
            // GetObjectData rule that only values other than string.Empty are written.
            try { _Name = dr["Name"] == DBNull.Value ? string.Empty : (String)dr["Name"]; }
            catch { }
            try { _Country = dr["Country"] == DBNull.Value ? string.Empty : (String)dr["Country"]; }
            catch { }
            try { _State = dr["State"] == DBNull.Value ? string.Empty : (String)dr["State"]; }
            catch { }
            try { _City = dr["City"] == DBNull.Value ? string.Empty : (String)dr["City"]; }
            catch { }
            // Latitude and Longitude are declared non-nullable, so they have no DBNull branch. A
            // NULL would fail the cast and leave the old value.
            try { _Latitude = (Double)dr["Latitude"]; }
            catch { }
            try { _Longitude = (Double)dr["Longitude"]; }
            catch { }
            try { _TimeZone = dr["TimeZone"] == DBNull.Value ? string.Empty : (String)dr["TimeZone"]; }
            catch { }
            try { _Company = dr["Company"] == DBNull.Value ? string.Empty : (String)dr["Company"]; }
            catch { }
            try { _Address = dr["Address"] == DBNull.Value ? string.Empty : (String)dr["Address"]; }
            catch { }
            try { _PolicePhone = dr["PolicePhone"] == DBNull.Value ? string.Empty : (String)dr["PolicePhone"]; }
            catch { }
            try { _FirePhone = dr["FirePhone"] == DBNull.Value ? string.Empty : (String)dr["FirePhone"]; }
            catch { }
            try { _Phone = dr["Phone"] == DBNull.Value ? string.Empty : (String)dr["Phone"]; }
            catch { }
            try { _PrimaryContact = dr["PrimaryContact"] == DBNull.Value ? string.Empty : (String)dr["PrimaryContact"]; }
            catch { }
            try { _SecondaryContact = dr["SecondaryContact"] == DBNull.Value ? string.Empty : (String)dr["SecondaryContact"]; }
            catch { }
            // NULL and SQL Server's smallest datetime both map to DateTime.MinValue, so callers
            // test one sentinel. Any other value is cast and stored as it is.
            try { _DateTimeAdded = ((dr["DateTimeAdded"] == DBNull.Value) || ((DateTime)dr["DateTimeAdded"] == System.Data.SqlTypes.SqlDateTime.MinValue.Value)) ? DateTime.MinValue : (DateTime)dr["DateTimeAdded"]; }
            catch { }
            // Convert.ToBoolean accepts a bit column read as bool and also numeric values, where
            // any non-zero number is true. NULL gives false.
            try { _IsDeleted = (dr["IsDeleted"] != DBNull.Value) && Convert.ToBoolean(dr["IsDeleted"]); }
            catch { }
            try { _AssetOwner = dr["AssetOwner"] == DBNull.Value ? string.Empty : (String)dr["AssetOwner"]; }
            catch { }
            try { _MaintenanceCo = dr["MaintenanceCo"] == DBNull.Value ? string.Empty : (String)dr["MaintenanceCo"]; }
            catch { }
            try { _Description = dr["Description"] == DBNull.Value ? string.Empty : (String)dr["Description"]; }
            catch { }
            try { _DateTimeOpened = ((dr["DateTimeOpened"] == DBNull.Value) || ((DateTime)dr["DateTimeOpened"] == System.Data.SqlTypes.SqlDateTime.MinValue.Value)) ? DateTime.MinValue : (DateTime)dr["DateTimeOpened"]; }
            catch { }
            try { _Reserved1 = dr["Reserved1"] == DBNull.Value ? string.Empty : (String)dr["Reserved1"]; }
            catch { }
            try { _Reserved2 = dr["Reserved2"] == DBNull.Value ? string.Empty : (String)dr["Reserved2"]; }
            catch { }
            try { _Email = dr["Email"] == DBNull.Value ? string.Empty : (String)dr["Email"]; }
            catch { }
            
            // The extension hook runs after every generated column is in place, so it can read
            // them. This method does not clear change flags itself.
            CustomLoadFromReader();
        }

        #endregion

        /// <summary>
        /// Only the CustomGroup timestamp and whatever the custom hook resets are cleared here. The
        /// child-list timestamps such as _DevicesUpdatedTime keep their values.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
			_CustomGroupUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// The identity is set once. A Site whose _SiteID is 0 or negative accepts a value, and
        /// once it holds a positive ID any further assignment throws.
        /// </summary>
        public override int ID
        {
            get
            {
                return _SiteID;
            }
            set
            {
                // For example, a new Site with ID 0 accepts 42 and raises OnIdChanged(42), and a
                // later set to 43 throws InvalidRequestException. The SiteID property setter
                // follows the editable and tracking path instead and has no such check.
                if (_SiteID <= 0)
                {
                    _SiteID = value;
                    OnIdChanged(value);
                }
                else
                {
                    throw new Exceptions.InvalidRequestException(Exceptions.SeverityLevel.Critical, Exceptions.LoggingLevel.Production, "Site", "attempt to change ID value");
                }
            }
        }

        /// <summary>
        /// Hides the base Clone only to return the concrete type. The copy itself is whatever
        /// base.Clone produces.
        /// </summary>
        public new Site Clone()
        {
            return (Site)base.Clone();
        }

        /// <summary>
        /// The generated flags are cleared before the custom ones, and EntityChanged is cleared
        /// among them.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        /// <summary>
        /// Clears EntityChanged and every per-field Changed flag declared in this class. A new
        /// column needs its flag added here, or it stays marked after a reset.
        /// </summary>
        private void _ResetChangeFlags()
        {
            EntityChanged = false;
            _SiteIDChanged = false;
            _CustomGroupIDChanged = false;
            _NameChanged = false;
            _CountryChanged = false;
            _StateChanged = false;
            _CityChanged = false;
            _LatitudeChanged = false;
            _LongitudeChanged = false;
            _TimeZoneChanged = false;
            _CompanyChanged = false;
            _AddressChanged = false;
            _PolicePhoneChanged = false;
            _FirePhoneChanged = false;
            _PhoneChanged = false;
            _PrimaryContactChanged = false;
            _SecondaryContactChanged = false;
            _DateTimeAddedChanged = false;
            _IsDeletedChanged = false;
            _AssetOwnerChanged = false;
            _MaintenanceCoChanged = false;
            _DescriptionChanged = false;
            _DateTimeOpenedChanged = false;
            _Reserved1Changed = false;
            _Reserved2Changed = false;
            _EmailChanged = false;
        }

        #region Public Properties

        /// <summary>
        /// Every scalar property follows this setter pattern: throw when not IsEditable, do nothing
        /// when the value is equal, record old and new values if tracking is on, then set
        /// EntityChanged, the field and its flag, and raise PropertyChanged last.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public Int32 SiteID
        {
            get { return _SiteID; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                // The equality check keeps a reassignment of the same value from marking the
                // entity dirty or firing events. For strings, == compares content, so null and
                // string.Empty count as different.
                if (_SiteID != value)
                {
                    // TrackFieldValueChange is called before the field is overwritten, since it
                    // needs the old value.
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SiteID", _SiteID, value);
                    EntityChanged = true;
                    _SiteID = value;
                    _SiteIDChanged = true;
                    // The notification comes after the field and flags are updated, so handlers
                    // that read the property see the new value.
                    OnPropertyChanged("SiteID");
                    
                }
            }
        }
        /// <summary>
        /// Per-field Changed flags are exposed as methods, so data binding does not pick them up as
        /// properties.
        /// </summary>
        public Boolean SiteIDChanged()
        {
            return _SiteIDChanged;
        }

        /// <summary>
        /// The column allows NULL, but the property is a plain int and 0 stands for NULL.
        /// RelationActions.SetNull on delete fits that mapping.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true, ForeignType = typeof(CustomGroup), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public Int32 CustomGroupID
        {
            get { return _CustomGroupID; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_CustomGroupID != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("CustomGroupID", _CustomGroupID, value);
                    EntityChanged = true;
                    _CustomGroupID = value;
                    _CustomGroupIDChanged = true;
                    // Clearing the timestamp to DateTime.MinValue makes the next CustomGroup read
                    // run its freshness check against the earliest possible time instead of the
                    // last load.
                    _CustomGroupUpdatedTime = DateTime.MinValue;
                    // Only a zero ID drops the cached object right away. For a non-zero ID the
                    // cached group stays until the getter reloads it.
                    if (value == 0) _CustomGroup = null;
                    OnPropertyChanged("CustomGroupID");
                    
                }
            }
        }
        public Boolean CustomGroupIDChanged()
        {
            return _CustomGroupIDChanged;
        }

        /// <summary>
        /// Looks up the group lazily. It reloads from DataStore only when a DataStore is attached,
        /// the ID is positive and CheckEntityChangedTime reports a newer change time. Otherwise it
        /// returns the cached object, which may be null.
        /// </summary>
        [ForeignKey("CustomGroupID", typeof(CustomGroup))]
        public CustomGroup CustomGroup
        {
            get
            {
                DateTime newBaseUpdatedTime = _CustomGroupUpdatedTime;

                // newBaseUpdatedTime starts as the stored timestamp and is updated by ref. It is
                // saved only after the lookup finishes, so an exception from FindEntityByID leaves
                // the old timestamp in place.
                if ((DataStore != null) && (_CustomGroupID > 0) && this.CheckEntityChangedTime<CustomGroup>(ref newBaseUpdatedTime))
                {
                    _CustomGroup = DataStore.FindEntityByID<CustomGroup>(_CustomGroupID);
                    _CustomGroupUpdatedTime = newBaseUpdatedTime;
                }

                return _CustomGroup;
            }
            set
            {
                // The cache is set before the ID. Passing null makes CustomGroupID 0, which also
                // clears the cache. If value.ID already equals CustomGroupID, the ID setter does
                // nothing, so only the cached object changes and no change is tracked.
                _CustomGroup = value;
                CustomGroupID = value == null ? 0 : value.ID;
            }
        }

        [DataColumn(ColIndex = 2, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public String Name
        {
            get { return _Name; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Name != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Name", _Name, value);
                    EntityChanged = true;
                    _Name = value;
                    _NameChanged = true;
                    OnPropertyChanged("Name");
                    
                }
            }
        }
        public Boolean NameChanged()
        {
            return _NameChanged;
        }

        [DataColumn(ColIndex = 3, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public String Country
        {
            get { return _Country; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Country != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Country", _Country, value);
                    EntityChanged = true;
                    _Country = value;
                    _CountryChanged = true;
                    OnPropertyChanged("Country");
                    
                }
            }
        }
        public Boolean CountryChanged()
        {
            return _CountryChanged;
        }

        [DataColumn(ColIndex = 4, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public String State
        {
            get { return _State; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_State != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("State", _State, value);
                    EntityChanged = true;
                    _State = value;
                    _StateChanged = true;
                    OnPropertyChanged("State");
                    
                }
            }
        }
        public Boolean StateChanged()
        {
            return _StateChanged;
        }

        [DataColumn(ColIndex = 5, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public String City
        {
            get { return _City; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_City != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("City", _City, value);
                    EntityChanged = true;
                    _City = value;
                    _CityChanged = true;
                    OnPropertyChanged("City");
                    
                }
            }
        }
        public Boolean CityChanged()
        {
            return _CityChanged;
        }

        /// <summary>
        /// The column is non-nullable, with 0 as its default value. Because the setter compares
        /// with !=, assigning double.NaN always counts as a change, since NaN never equals itself.
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = System.Data.SqlDbType.Float, AllowNull = false)]
        [System.ComponentModel.DefaultValue(typeof(double), "0")]
        public Double Latitude
        {
            get { return _Latitude; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Latitude != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Latitude", _Latitude, value);
                    EntityChanged = true;
                    _Latitude = value;
                    _LatitudeChanged = true;
                    OnPropertyChanged("Latitude");
                    
                }
            }
        }
        public Boolean LatitudeChanged()
        {
            return _LatitudeChanged;
        }

        [DataColumn(ColIndex = 7, SqlDataType = System.Data.SqlDbType.Float, AllowNull = false)]
        [System.ComponentModel.DefaultValue(typeof(double), "0")]
        public Double Longitude
        {
            get { return _Longitude; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Longitude != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Longitude", _Longitude, value);
                    EntityChanged = true;
                    _Longitude = value;
                    _LongitudeChanged = true;
                    OnPropertyChanged("Longitude");
                    
                }
            }
        }
        public Boolean LongitudeChanged()
        {
            return _LongitudeChanged;
        }

        /// <summary>
        /// TimeZone and the phone columns are VarChar rather than NVarChar, so they are stored as
        /// non-Unicode text.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = System.Data.SqlDbType.VarChar, AllowNull = true, FieldLength = 50)]
        public String TimeZone
        {
            get { return _TimeZone; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_TimeZone != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("TimeZone", _TimeZone, value);
                    EntityChanged = true;
                    _TimeZone = value;
                    _TimeZoneChanged = true;
                    OnPropertyChanged("TimeZone");
                    
                }
            }
        }
        public Boolean TimeZoneChanged()
        {
            return _TimeZoneChanged;
        }

        [DataColumn(ColIndex = 9, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public String Company
        {
            get { return _Company; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Company != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Company", _Company, value);
                    EntityChanged = true;
                    _Company = value;
                    _CompanyChanged = true;
                    OnPropertyChanged("Company");
                    
                }
            }
        }
        public Boolean CompanyChanged()
        {
            return _CompanyChanged;
        }

        [DataColumn(ColIndex = 10, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 250)]
        public String Address
        {
            get { return _Address; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Address != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Address", _Address, value);
                    EntityChanged = true;
                    _Address = value;
                    _AddressChanged = true;
                    OnPropertyChanged("Address");
                    
                }
            }
        }
        public Boolean AddressChanged()
        {
            return _AddressChanged;
        }

        [DataColumn(ColIndex = 11, SqlDataType = System.Data.SqlDbType.VarChar, AllowNull = true, FieldLength = 20)]
        public String PolicePhone
        {
            get { return _PolicePhone; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_PolicePhone != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("PolicePhone", _PolicePhone, value);
                    EntityChanged = true;
                    _PolicePhone = value;
                    _PolicePhoneChanged = true;
                    OnPropertyChanged("PolicePhone");
                    
                }
            }
        }
        public Boolean PolicePhoneChanged()
        {
            return _PolicePhoneChanged;
        }

        [DataColumn(ColIndex = 12, SqlDataType = System.Data.SqlDbType.VarChar, AllowNull = true, FieldLength = 20)]
        public String FirePhone
        {
            get { return _FirePhone; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_FirePhone != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("FirePhone", _FirePhone, value);
                    EntityChanged = true;
                    _FirePhone = value;
                    _FirePhoneChanged = true;
                    OnPropertyChanged("FirePhone");
                    
                }
            }
        }
        public Boolean FirePhoneChanged()
        {
            return _FirePhoneChanged;
        }

        [DataColumn(ColIndex = 13, SqlDataType = System.Data.SqlDbType.VarChar, AllowNull = true, FieldLength = 20)]
        public String Phone
        {
            get { return _Phone; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Phone != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Phone", _Phone, value);
                    EntityChanged = true;
                    _Phone = value;
                    _PhoneChanged = true;
                    OnPropertyChanged("Phone");
                    
                }
            }
        }
        public Boolean PhoneChanged()
        {
            return _PhoneChanged;
        }

        [DataColumn(ColIndex = 14, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public String PrimaryContact
        {
            get { return _PrimaryContact; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_PrimaryContact != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("PrimaryContact", _PrimaryContact, value);
                    EntityChanged = true;
                    _PrimaryContact = value;
                    _PrimaryContactChanged = true;
                    OnPropertyChanged("PrimaryContact");
                    
                }
            }
        }
        public Boolean PrimaryContactChanged()
        {
            return _PrimaryContactChanged;
        }

        [DataColumn(ColIndex = 15, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public String SecondaryContact
        {
            get { return _SecondaryContact; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_SecondaryContact != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("SecondaryContact", _SecondaryContact, value);
                    EntityChanged = true;
                    _SecondaryContact = value;
                    _SecondaryContactChanged = true;
                    OnPropertyChanged("SecondaryContact");
                    
                }
            }
        }
        public Boolean SecondaryContactChanged()
        {
            return _SecondaryContactChanged;
        }

        /// <summary>
        /// IsReadOnly is column metadata for whatever reads the DataColumn attributes. The setter
        /// still follows the normal editable path and can change the value in memory.
        /// </summary>
        [DataColumn(ColIndex = 16, SqlDataType = System.Data.SqlDbType.DateTime, AllowNull = false, IsReadOnly = true)]
        public DateTime DateTimeAdded
        {
            get { return _DateTimeAdded; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_DateTimeAdded != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DateTimeAdded", _DateTimeAdded, value);
                    EntityChanged = true;
                    _DateTimeAdded = value;
                    _DateTimeAddedChanged = true;
                    OnPropertyChanged("DateTimeAdded");
                    
                }
            }
        }
        public Boolean DateTimeAddedChanged()
        {
            return _DateTimeAddedChanged;
        }

        /// <summary>
        /// The flag is serialized and compared like any other field. GetObjectData writes it only
        /// when it is true.
        /// </summary>
        [DataColumn(ColIndex = 17, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        public Boolean IsDeleted
        {
            get { return _IsDeleted; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_IsDeleted != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;
                    OnPropertyChanged("IsDeleted");
                    
                }
            }
        }
        public Boolean IsDeletedChanged()
        {
            return _IsDeletedChanged;
        }

        [DataColumn(ColIndex = 18, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public String AssetOwner
        {
            get { return _AssetOwner; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_AssetOwner != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("AssetOwner", _AssetOwner, value);
                    EntityChanged = true;
                    _AssetOwner = value;
                    _AssetOwnerChanged = true;
                    OnPropertyChanged("AssetOwner");
                    
                }
            }
        }
        public Boolean AssetOwnerChanged()
        {
            return _AssetOwnerChanged;
        }

        [DataColumn(ColIndex = 19, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public String MaintenanceCo
        {
            get { return _MaintenanceCo; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_MaintenanceCo != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("MaintenanceCo", _MaintenanceCo, value);
                    EntityChanged = true;
                    _MaintenanceCo = value;
                    _MaintenanceCoChanged = true;
                    OnPropertyChanged("MaintenanceCo");
                    
                }
            }
        }
        public Boolean MaintenanceCoChanged()
        {
            return _MaintenanceCoChanged;
        }

        [DataColumn(ColIndex = 20, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 80)]
        public String Description
        {
            get { return _Description; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Description != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Description", _Description, value);
                    EntityChanged = true;
                    _Description = value;
                    _DescriptionChanged = true;
                    OnPropertyChanged("Description");
                    
                }
            }
        }
        public Boolean DescriptionChanged()
        {
            return _DescriptionChanged;
        }

        /// <summary>
        /// The column allows NULL, which LoadFromDataReader turns into DateTime.MinValue. Assigning
        /// DateTime.MinValue here is therefore how the value is set back to "none" in memory.
        /// </summary>
        [DataColumn(ColIndex = 21, SqlDataType = System.Data.SqlDbType.DateTime, AllowNull = true)]
        public DateTime DateTimeOpened
        {
            get { return _DateTimeOpened; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_DateTimeOpened != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("DateTimeOpened", _DateTimeOpened, value);
                    EntityChanged = true;
                    _DateTimeOpened = value;
                    _DateTimeOpenedChanged = true;
                    OnPropertyChanged("DateTimeOpened");
                    
                }
            }
        }
        public Boolean DateTimeOpenedChanged()
        {
            return _DateTimeOpenedChanged;
        }

        [DataColumn(ColIndex = 22, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public String Reserved1
        {
            get { return _Reserved1; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Reserved1 != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Reserved1", _Reserved1, value);
                    EntityChanged = true;
                    _Reserved1 = value;
                    _Reserved1Changed = true;
                    OnPropertyChanged("Reserved1");
                    
                }
            }
        }
        public Boolean Reserved1Changed()
        {
            return _Reserved1Changed;
        }

        [DataColumn(ColIndex = 23, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public String Reserved2
        {
            get { return _Reserved2; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Reserved2 != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Reserved2", _Reserved2, value);
                    EntityChanged = true;
                    _Reserved2 = value;
                    _Reserved2Changed = true;
                    OnPropertyChanged("Reserved2");
                    
                }
            }
        }
        public Boolean Reserved2Changed()
        {
            return _Reserved2Changed;
        }

        [DataColumn(ColIndex = 24, SqlDataType = System.Data.SqlDbType.NVarChar, AllowNull = true, FieldLength = 100)]
        public String Email
        {
            get { return _Email; }
            set
            {
                if (!IsEditable) throw new InvalidOperationException("Can't edit item.");

                if (_Email != value)
                {
                    if (IsTrackingFieldChanges)
                        TrackFieldValueChange("Email", _Email, value);
                    EntityChanged = true;
                    _Email = value;
                    _EmailChanged = true;
                    OnPropertyChanged("Email");
                    
                }
            }
        }
        public Boolean EmailChanged()
        {
            return _EmailChanged;
        }

        /// <summary>
        /// Builds the list by filtering DataStore's whole AdministrativeDistrict list by this
        /// SiteID. An unsaved Site whose ID is 0 or less never queries, and it returns the empty
        /// list created at construction or whatever was last assigned.
        /// </summary>
        [ForeignKey("SiteID", typeof(AdministrativeDistrict))]
        public SortedBindingList<AdministrativeDistrict> AdministrativeDistricts
        {
            get
            {
                DateTime newBaseUpdatedTime = _AdministrativeDistrictsUpdatedTime;

                if ((DataStore != null) && (_SiteID > 0) && this.CheckEntityChangedTime<AdministrativeDistrict>(ref newBaseUpdatedTime))
                {
                    _AdministrativeDistricts = DataStore.GetEntityList<AdministrativeDistrict>().Filter(EntityField.AdministrativeDistrict_SiteID, _SiteID);
                    _AdministrativeDistrictsUpdatedTime = newBaseUpdatedTime;
                }

                return _AdministrativeDistricts;
            }
            set
            {
                // Replaces the cached list without touching its timestamp, so a later get can
                // overwrite the assigned list when CheckEntityChangedTime reports newer data.
                _AdministrativeDistricts = value;
            }
        }


        /// <summary>
        /// Same lazy, timestamp-gated filter as AdministrativeDistricts, keyed on Device_SiteID.
        /// ChildNodes builds the tree's child nodes from this list.
        /// </summary>
        [ForeignKey("SiteID", typeof(Device))]
        public SortedBindingList<Device> Devices
        {
            get
            {
                DateTime newBaseUpdatedTime = _DevicesUpdatedTime;

                if ((DataStore != null) && (_SiteID > 0) && this.CheckEntityChangedTime<Device>(ref newBaseUpdatedTime))
                {
                    _Devices = DataStore.GetEntityList<Device>().Filter(EntityField.Device_SiteID, _SiteID);
                    _DevicesUpdatedTime = newBaseUpdatedTime;
                }

                return _Devices;
            }
            set
            {
                _Devices = value;
            }
        }


        /// <summary>
        /// Same pattern, for Marker rows whose SiteID matches this one.
        /// </summary>
        [ForeignKey("SiteID", typeof(Marker))]
        public SortedBindingList<Marker> Markers
        {
            get
            {
                DateTime newBaseUpdatedTime = _MarkersUpdatedTime;

                if ((DataStore != null) && (_SiteID > 0) && this.CheckEntityChangedTime<Marker>(ref newBaseUpdatedTime))
                {
                    _Markers = DataStore.GetEntityList<Marker>().Filter(EntityField.Marker_SiteID, _SiteID);
                    _MarkersUpdatedTime = newBaseUpdatedTime;
                }

                return _Markers;
            }
            set
            {
                _Markers = value;
            }
        }


        /// <summary>
        /// Same pattern, for Server rows whose SiteID matches this one.
        /// </summary>
        [ForeignKey("SiteID", typeof(Server))]
        public SortedBindingList<Server> Servers
        {
            get
            {
                DateTime newBaseUpdatedTime = _ServersUpdatedTime;

                if ((DataStore != null) && (_SiteID > 0) && this.CheckEntityChangedTime<Server>(ref newBaseUpdatedTime))
                {
                    _Servers = DataStore.GetEntityList<Server>().Filter(EntityField.Server_SiteID, _SiteID);
                    _ServersUpdatedTime = newBaseUpdatedTime;
                }

                return _Servers;
            }
            set
            {
                _Servers = value;
            }
        }


        /// <summary>
        /// Same pattern, for SitePermission rows whose SiteID matches this one.
        /// </summary>
        [ForeignKey("SiteID", typeof(SitePermission))]
        public SortedBindingList<SitePermission> SitePermissions
        {
            get
            {
                DateTime newBaseUpdatedTime = _SitePermissionsUpdatedTime;

                if ((DataStore != null) && (_SiteID > 0) && this.CheckEntityChangedTime<SitePermission>(ref newBaseUpdatedTime))
                {
                    _SitePermissions = DataStore.GetEntityList<SitePermission>().Filter(EntityField.SitePermission_SiteID, _SiteID);
                    _SitePermissionsUpdatedTime = newBaseUpdatedTime;
                }

                return _SitePermissions;
            }
            set
            {
                _SitePermissions = value;
            }
        }

        #endregion;

        #region Methods
        /// <summary>
        /// Compares every mapped column through its property, SiteID included, so two otherwise
        /// identical rows with different IDs are not equal. Strings compare by content, and doubles
        /// and DateTimes compare by exact value. A null obj or one that is not a Site returns
        /// false. Custom fields are compared only when includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(Object obj, bool includeCustomFields)
        {
            Site compareTo = obj as Site;
            if (compareTo != null &&
			SiteID == compareTo.SiteID &&
			CustomGroupID == compareTo.CustomGroupID &&
			Name == compareTo.Name &&
			Country == compareTo.Country &&
			State == compareTo.State &&
			City == compareTo.City &&
			Latitude == compareTo.Latitude &&
			Longitude == compareTo.Longitude &&
			TimeZone == compareTo.TimeZone &&
			Company == compareTo.Company &&
			Address == compareTo.Address &&
			PolicePhone == compareTo.PolicePhone &&
			FirePhone == compareTo.FirePhone &&
			Phone == compareTo.Phone &&
			PrimaryContact == compareTo.PrimaryContact &&
			SecondaryContact == compareTo.SecondaryContact &&
			DateTimeAdded == compareTo.DateTimeAdded &&
			IsDeleted == compareTo.IsDeleted &&
			AssetOwner == compareTo.AssetOwner &&
			MaintenanceCo == compareTo.MaintenanceCo &&
			Description == compareTo.Description &&
			DateTimeOpened == compareTo.DateTimeOpened &&
			Reserved1 == compareTo.Reserved1 &&
			Reserved2 == compareTo.Reserved2 &&
			Email == compareTo.Email)
                return includeCustomFields ? AreCustomFieldsEqual(obj) : true;
            else
                return false;
        }

        /// <summary>
        /// Puts the street address and the region text from CountryStateCity on two lines when both
        /// exist. For "ko-KR" the region comes first, and for every other language code the address
        /// comes first.
        /// </summary>
        public string FullAddress
        {
            get
            {
                string fullAddress = string.Empty;
                
                switch (GlobalProperties.CurrentLanguageCode)
                {   
                    case "ko-KR":
                        // When either part is empty, the two are joined with no separator, leaving
                        // whichever part exists, or an empty string. A null Address counts as
                        // empty in this concatenation.
                        if (!string.IsNullOrEmpty(CountryStateCity) && !string.IsNullOrEmpty(Address))
                            fullAddress = string.Format("{0}\n{1}", CountryStateCity, Address);
                        else
                            fullAddress = CountryStateCity + Address;
                        break;
                    default:
                        // For example, Address "1 Main St" with a region of "Springfield, IL, USA"
                        // gives "1 Main St\nSpringfield, IL, USA".
                        if (!string.IsNullOrEmpty(CountryStateCity) && !string.IsNullOrEmpty(Address))
                            fullAddress = string.Format("{0}\n{1}", Address, CountryStateCity);
                        else
                            fullAddress = Address + CountryStateCity;
                        break;
                }

                return fullAddress;
            }
        }


        /// <summary>
        /// Joins the non-empty parts, so a missing part leaves no stray separator. For "ko-KR" the
        /// order is Country, State, City with spaces between them. Otherwise it is City, State,
        /// Country with commas.
        /// </summary>
        public string CountryStateCity
        {
            get
            {
                string countryStateCity = string.Empty;

                switch (GlobalProperties.CurrentLanguageCode)
                {
                    case "ko-KR":
                        if (!string.IsNullOrEmpty(Country))
                            countryStateCity = Country;
                        if (!string.IsNullOrEmpty(State))
                            countryStateCity += !string.IsNullOrEmpty(countryStateCity) ? string.Format(" {0}", State) : State;
                        if (!string.IsNullOrEmpty(City))
                            countryStateCity += !string.IsNullOrEmpty(countryStateCity) ? string.Format(" {0}", City) : City;
                        break;
                    default:
                        // For example, City "Springfield", State "IL" and Country "USA" give
                        // "Springfield, IL, USA". With an empty City the result is "IL, USA",
                        // because the first part present is added without a leading comma.
                        if (!string.IsNullOrEmpty(City))
                            countryStateCity = City;
                        if (!string.IsNullOrEmpty(State))
                            countryStateCity += !string.IsNullOrEmpty(countryStateCity) ? string.Format(", {0}", State) : State;
                        if (!string.IsNullOrEmpty(Country))
                            countryStateCity += !string.IsNullOrEmpty(countryStateCity) ? string.Format(", {0}", Country) : Country;
                        break;
                }

                return countryStateCity;
            }
        }

        /// <summary>
        /// Builds a backslash-separated path from the outermost group down to this Site's Name. The
        /// walk follows ParentCustomGroup until it reaches null, so it depends on the group chain
        /// having an end.
        /// </summary>
        public string FullPath
        {
            get
            {
                List<string> pathParts = new List<string>();

                CustomGroup group = CustomGroup;
                while (group != null)
                {
                    // Inserting at index 0 while walking up puts the root first. For example,
                    // group "East" whose parent is "Region" gives the parts ["Region", "East"].
                    pathParts.Insert(0, group.Name);
                    group = group.ParentCustomGroup;
                }

                string result = string.Empty;
                foreach (string pathPart in pathParts)
                {
                    if (!string.IsNullOrEmpty(result))
                        result += @"\";
                    result += pathPart;
                }
                // Continuing the example, the groups join as "Region\East", and the trailing
                // separator plus Name gives "Region\East\SiteName". With no group the result is
                // just Name.
                if (!string.IsNullOrEmpty(result))
                    result += @"\";
                result += Name;

                return result;
            }
        }

        /// <summary>
        /// The DateTime.MinValue sentinel is returned as it is rather than shifted by ToLocalTime.
        /// A value whose Kind is Unspecified is treated as UTC by ToLocalTime.
        /// </summary>
        public DateTime LocalDateTimeAdded
        {
            get { return (DateTimeAdded == DateTime.MinValue) ? DateTime.MinValue : DateTimeAdded.ToLocalTime(); }
        }

        /// <summary>
        /// Same conversion as LocalDateTimeAdded, applied to DateTimeOpened.
        /// </summary>
        public DateTime LocalDataTimeOpened
        {
            get { return (DateTimeOpened == DateTime.MinValue) ? DateTime.MinValue : DateTimeOpened.ToLocalTime(); }
        }
        #endregion

        #region ITeldaliaTreeNode Members

        /// <summary>
        /// An auto-property. Nothing in this class assigns it, so it holds whatever the code
        /// building the tree sets.
        /// </summary>
        public ITeldaliaTreeNode ParentNode
        {
            get;
            set;
        }

        /// <summary>
        /// An empty string means "use Name". The getter reads Length, so it expects this field to
        /// stay non-null.
        /// </summary>
        private string _displayText = "";
        public string DisplayText
        {
            get
            {
                return _displayText.Length > 0 ? _displayText : Name;
            }
            set
            {
                _displayText = value;
            }
        }

        /// <summary>
        /// Sites use the same value for node type and image type, as GetImageType shows.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            return TeldaliaNodeType.Site;
        }

        public TeldaliaNodeType GetImageType()
        {
            return this.GetNodeType();
        }

        /// <summary>
        /// Becomes true only after a non-null list has been assigned to ChildNodes. The computed
        /// list returned by the getter is never stored, so reading ChildNodes does not change this
        /// value.
        /// </summary>
        public bool HaveChildNodes
        {
            get { return childNodes != null; }
        }

        SortedBindingList<ITeldaliaTreeNode> childNodes;
        /// <summary>
        /// Returns the assigned list when there is one. Otherwise it builds a new list on each call
        /// from Devices, keeping only those that Device.CanDeviceHaveSite accepts, so items added
        /// to that returned list are not kept for the next call.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            get
            {
                if (childNodes != null)
                    return childNodes;

                SortedBindingList<ITeldaliaTreeNode> teldaliaTreeNodes = new SortedBindingList<ITeldaliaTreeNode>();

                foreach (Device device in this.Devices)
                {
                    if (Device.CanDeviceHaveSite(device))
                    {
                        teldaliaTreeNodes.Add(device);
                    }
                }

                return teldaliaTreeNodes;
            }
            set { childNodes = value; }
        }
        #endregion
    }
}
