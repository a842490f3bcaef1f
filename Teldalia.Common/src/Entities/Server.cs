/*
 * Represents one row of the Servers table as a bindable entity with per-field change tracking,
 * plus runtime-only connection and failover state and a set of network helpers. Column values
 * enter through the constructors, LoadFromDataReader or the ISerializable constructor, all of
 * which write backing fields directly. Later edits go through property setters that check
 * IsEditable, record old and new values, set a per-field flag and EntityChanged, then notify.
 * Related entities such as the site, action items, channels and devices are not stored here; they
 * are fetched lazily from the attached DataStore and cached with a refresh time, so reads need a
 * store and a saved ID. The host-resolution helpers keep HostName and IP consistent, and Address,
 * RealIP and DisplayText derive what callers connect to and show.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Text;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using Teldalia.Common.Data;
using Teldalia.Common.Exceptions;
using Teldalia.Common.Generic;
using Teldalia.Common.Client;
using Teldalia.Common.Interfaces;
using Teldalia.Common.Net;
using System.Net;
using System.Net.NetworkInformation;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// Serialized through ISerializable, so the binary formatter calls GetObjectData and the
    /// SerializationInfo constructor instead of copying fields. Only the column values,
    /// EntityChanged and whatever the custom hooks add reach the stream. Anything not written
    /// there, such as the cached related lists and Site, comes back at its initializer value and is
    /// reloaded from the DataStore on demand.
    /// </summary>
    [Serializable]
    [TableName("Servers")]
    public class Server : TeldaliaBase, System.ComponentModel.INotifyPropertyChanged, ISerializable,
                    ITeldaliaConnectStateNode, ITeldaliaTreeNodeEx, ITeldaliaTreeNode,
                    IActionRelatedEntity
    {
        /// <summary>
        /// Fixed for every instance and independent of ServerType, so storage servers, gateways and
        /// interop servers all report EntityType.Server.
        /// </summary>
        public override EntityType EntityType
        {
            get
            {
                return EntityType.Server;
            }
        }
        /// <summary>
        /// Literal type name for this entity class, independent of ServerType and of the TableName
        /// attribute value.
        /// </summary>
        public const string TypeName = "Server";

        #region PRIVATE VARIABLES

        /// <summary>
        /// Primary key value, where 0 means the server has not been saved. The ID setter accepts a
        /// new value only while this is zero or negative, and the lazy collection getters skip the
        /// store until it is positive.
        /// </summary>
        private int _ServerID = 0;
        /// <summary>
        /// Each ...Changed flag is raised by its property setter only when the value actually
        /// differs, and is cleared only by _ResetChangeFlags. Direct field writes in the
        /// constructors and loaders set none of them; the host-resolution helpers set some.
        /// </summary>
        private bool _ServerIDChanged = false;
        /// <summary>
        /// Defaults to MediaControlServer, which RealIP treats specially: a loopback IP on this
        /// type is never replaced by a gateway address.
        /// </summary>
        private ServerType _ServerType = ServerType.MediaControlServer;
        private bool _ServerTypeChanged = false;
        /// <summary>
        /// Stored as given; neither MaxPriority nor the ServerPriority ranges are applied by the
        /// Priority setter or by the loaders.
        /// </summary>
        private int _Priority = 0;
        private bool _PriorityChanged = false;
        private string _HostName = string.Empty;
        /// <summary>
        /// Matches FieldLength = 50 on the HostName column attribute; this class does not truncate
        /// values or check them against it.
        /// </summary>
        public const int MaxLengthHostName = 50;
        private bool _HostNameChanged = false;
        private string _IP = string.Empty;
        /// <summary>
        /// Fifteen characters fit the longest dotted IPv4 text: four groups of three digits plus
        /// three dots gives 4 × 3 + 3 = 15. This matches the VarChar(15) column.
        /// </summary>
        public const int MaxLengthIP = 15;
        /// <summary>
        /// Upper bound for Priority exposed to callers; nothing in this class enforces it.
        /// </summary>
        public const int MaxPriority = 255;
        private bool _IPChanged = false;
        private int _Port = 0;
        private bool _PortChanged = false;
        /// <summary>
        /// Foreign key to Site. The value 0 stands for no site, which is what a NULL column, a null
        /// constructor argument or assigning a null Site all produce.
        /// </summary>
        private int _SiteID = 0;
        private bool _SiteIDChanged = false;
        /// <summary>
        /// Cached Site entity resolved from _SiteID. It is only meaningful together with
        /// _SiteUpdatedTime, which decides when the Site getter fetches it again.
        /// </summary>
        [NonSerialized]
        private Site _Site = null;
        /// <summary>
        /// DateTime.MinValue forces the next Site read to query the store; a real SiteID change and
        /// ResetRelatedRefreshTimes both put it back to MinValue.
        /// </summary>
        private DateTime _SiteUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Marks the gateway server. RealIP searches the store for a server with this flag set, and
        /// DisplayText appends a gateway suffix when it is true.
        /// </summary>
        private bool _IsGatewayBRANELOR = false;
        private bool _IsGatewayBRANELORChanged = false;
        /// <summary>
        /// DateTime.MinValue stands for an unset time, both here and in the loading code.
        /// </summary>
        private DateTime _DateTimeAdded = DateTime.MinValue;
        private bool _DateTimeAddedChanged = false;
        /// <summary>
        /// Unspecific is the empty value; a NULL column and a null constructor argument both map to
        /// it.
        /// </summary>
        private FailStartReasonType _FailoverStartOn = FailStartReasonType.Unspecific;
        private bool _FailoverStartOnChanged = false;
        /// <summary>
        /// The value 0 is what a NULL column, a null constructor argument or a missing
        /// serialization key all produce.
        /// </summary>
        private int _FailoverCheckDuration = 0;
        private bool _FailoverCheckDurationChanged = false;
        /// <summary>
        /// Starts true for new and deserialized objects; only an explicit column value or stream
        /// entry turns it off.
        /// </summary>
        private bool _Enabled = true;
        private bool _EnabledChanged = false;
        /// <summary>
        /// A flag stored on the row. Setting it does not remove the server or touch its related
        /// lists in this class.
        /// </summary>
        private bool _IsDeleted = false;
        private bool _IsDeletedChanged = false;
        
        /// <summary>
        /// Each related list is paired with an UpdatedTime field set to MinValue, so the first read
        /// after a store is attached rebuilds the list. Lists start empty, so a server without a
        /// DataStore or ID returns an empty list rather than null.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<ActionItem> _ActionItems = new SortedBindingList<ActionItem>();
        private DateTime _ActionItemsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Event> _Events = new SortedBindingList<Event>();
        private DateTime _EventsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Failure> _Failures = new SortedBindingList<Failure>();
        private DateTime _FailuresUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Host> _Hosts = new SortedBindingList<Host>();
        private DateTime _HostsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<License> _Licenses = new SortedBindingList<License>();
        private DateTime _LicensesUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<Marker> _Markers = new SortedBindingList<Marker>();
        private DateTime _MarkersUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<ServerChannel> _ServerChannels = new SortedBindingList<ServerChannel>();
        private DateTime _ServerChannelsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<ServerSetting> _ServerSettings = new SortedBindingList<ServerSetting>();
        private DateTime _ServerSettingsUpdatedTime = DateTime.MinValue;
        [NonSerialized]
        private SortedBindingList<StorageServer> _StorageServers = new SortedBindingList<StorageServer>();
        private DateTime _StorageServersUpdatedTime = DateTime.MinValue;

        #region Custom Fields

        /// <summary>
        /// Runtime connection state, separate from the stored columns. The setter stamps
        /// LastUpdatedIsConnectedTime, and GetConnectionStatus derives its result solely from this
        /// value.
        /// </summary>
        private bool _IsConnected = false;
        /// <summary>
        /// Set to the construction time in UTC, so a new object reports a recent update before any
        /// connection change. ResetAllCustomFields restamps it.
        /// </summary>
        private DateTime _LastUpdatedIsConnectedTime = DateTime.UtcNow;
        /// <summary>
        /// MinValue until a caller assigns it through ServerStartedTime; ResetAllCustomFields
        /// leaves it unchanged.
        /// </summary>
        private DateTime _ServerStartedTime = DateTime.MinValue;
        private bool _IsFailedOver = false;
        /// <summary>
        /// Replaced as a whole by the SystemKeys setter; its contents can also be edited in place
        /// through the getter.
        /// </summary>
        private List<SystemKeyItem> _systemKeys = new List<SystemKeyItem>();
        /// <summary>
        /// Null until assigned or reset; ResetAllCustomFields sets it to an empty string. RealIP
        /// returns this cache whenever it cannot or need not resolve an address.
        /// </summary>
        [NonSerialized]
        private string _RealIP = null;
        /// <summary>
        /// Refresh time for the gateway lookup in RealIP. It tracks changes to Server entities in
        /// the store, not changes to this object's own fields.
        /// </summary>
        [NonSerialized]
        private DateTime _ServerUpdatedTime = DateTime.MinValue;
        /// <summary>
        /// Devices that name this server as their interop server, loaded lazily like the other
        /// related lists.
        /// </summary>
        [NonSerialized]
        private SortedBindingList<Device> _InteropDevices = new SortedBindingList<Device>();
        private DateTime _InteropDevicesUpdatedTime = DateTime.MinValue;

        #endregion Custom Fields

        #endregion

        #region CONSTRUCTORS and INIT
        /// <summary>
        /// Leaves every column at its initializer default, apart from whatever CustomConstructor
        /// changes.
        /// </summary>
        public Server()
        {
            CustomConstructor();
        }
        /// <summary>
        /// Writes the backing fields directly, so no change flags, EntityChanged or property
        /// notifications result, and IsEditable is not consulted. ServerID, DateTimeAdded and
        /// IsDeleted are not parameters and stay at 0, MinValue and false.
        /// </summary>
        public Server(ServerType __ServerType, int __Priority, string __HostName,
                    string __IP, int __Port, int? __SiteID, bool __IsGatewayBRANELOR, FailStartReasonType? __FailoverStartOn,
                    int? __FailoverCheckDuration, bool __Enabled)
        {
            // Runs first, so the arguments assigned below take precedence over anything it
            // initializes.
            CustomConstructor();
            _ServerType = __ServerType;
            _Priority = __Priority;
            // Stored as given, including null; a null HostName or IP then differs from
            // string.Empty in the serialization and equality checks.
            _HostName = __HostName;
            _IP = __IP;
            _Port = __Port;
            // Both nested conditionals reduce to "value when present, otherwise 0"; the inner null
            // test can never be true. FailoverStartOn and FailoverCheckDuration below follow the
            // same pattern.
            _SiteID = (__SiteID != null) ? (__SiteID == null) ? 0 : __SiteID.Value : 0;
            _IsGatewayBRANELOR = __IsGatewayBRANELOR;
            _FailoverStartOn = (__FailoverStartOn != null) ? (__FailoverStartOn == null) ? FailStartReasonType.Unspecific : __FailoverStartOn.Value : FailStartReasonType.Unspecific;
            _FailoverCheckDuration = (__FailoverCheckDuration != null) ? (__FailoverCheckDuration == null) ? 0 : __FailoverCheckDuration.Value : 0;
            _Enabled = __Enabled;
        }

        #endregion

        #region COMMON FUNCTIONS

        /// <summary>
        /// Each field is read inside its own try/catch. A key that is missing or cannot be
        /// converted leaves that field at its initializer default, and the remaining fields still
        /// load.
        /// </summary>
        public Server(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // SerializationInfo has no lookup that tolerates a missing name, since GetValue throws
            // for one. Copying all entries into a dictionary lets ContainsKey test each key first.
            // CustomConstructor is not called on this path.
            Dictionary<string, object> fieldInfo = new Dictionary<string, object>();
            foreach (System.Runtime.Serialization.SerializationEntry field in info)
            {
                // Entry names are unique within a SerializationInfo, because AddValue rejects
                // duplicates, so each key maps to exactly one value.
                fieldInfo[field.Name] = field.Value;
            }

            try
            {
                if (fieldInfo.ContainsKey("ServerID"))
                {
                    // Convert.ChangeType accepts any convertible numeric value; for example, a
                    // stored long 42 becomes int 42. A value outside the int range throws, is
                    // swallowed, and leaves 0.
                    _ServerID = (int)Convert.ChangeType(fieldInfo["ServerID"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("ServerType"))
                {
                    // An entry already of type ServerType, as GetObjectData writes it, comes back
                    // unchanged from Convert.ChangeType. An entry that cannot be converted leaves
                    // MediaControlServer.
                    _ServerType = (ServerType)Convert.ChangeType(fieldInfo["ServerType"], typeof(ServerType));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("Priority"))
                {
                    // Read without any range check, like the Priority setter.
                    _Priority = (int)Convert.ChangeType(fieldInfo["Priority"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("HostName"))
                {
                    // A null entry converts to null, so HostName can come back null rather than
                    // empty.
                    _HostName = (string)Convert.ChangeType(fieldInfo["HostName"], typeof(string));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("IP"))
                {
                    // Same rules as HostName, including a null entry coming back as null; the text
                    // is not checked to be an address.
                    _IP = (string)Convert.ChangeType(fieldInfo["IP"], typeof(string));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("Port"))
                {
                    // Port 0 is omitted by GetObjectData, so this branch runs only for a non-zero
                    // port.
                    _Port = (int)Convert.ChangeType(fieldInfo["Port"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("SiteID"))
                {
                    // Unlike LoadFromDataReader, there is no DBNull mapping here; a missing key is
                    // what yields the 0 default.
                    _SiteID = (int)Convert.ChangeType(fieldInfo["SiteID"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("IsGatewayBRANELOR"))
                {
                    // Convert.ChangeType to bool also accepts numeric entries, reading 0 as false
                    // and any other number as true.
                    _IsGatewayBRANELOR = (bool)Convert.ChangeType(fieldInfo["IsGatewayBRANELOR"], typeof(bool));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("DateTimeAdded"))
                {
                    // DateTimeAdded is always present in streams written by this class, so this
                    // branch normally runs even for an unset MinValue time.
                    _DateTimeAdded = (DateTime)Convert.ChangeType(fieldInfo["DateTimeAdded"], typeof(DateTime));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("FailoverStartOn"))
                {
                    // As with ServerType, an enum-typed entry passes through Convert.ChangeType
                    // unchanged; otherwise Unspecific stays.
                    _FailoverStartOn = (FailStartReasonType)Convert.ChangeType(fieldInfo["FailoverStartOn"], typeof(FailStartReasonType));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("FailoverCheckDuration"))
                {
                    // A duration of 0 is never written, so an absent key is the normal case for an
                    // unset duration.
                    _FailoverCheckDuration = (int)Convert.ChangeType(fieldInfo["FailoverCheckDuration"], typeof(int));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("Enabled"))
                {
                    // Present only when the writer held false, so this normally sets false.
                    _Enabled = (bool)Convert.ChangeType(fieldInfo["Enabled"], typeof(bool));
                }
            }
            catch
            {
            }
            try
            {
                if (fieldInfo.ContainsKey("IsDeleted"))
                {
                    // Present only when the writer held true.
                    _IsDeleted = (bool)Convert.ChangeType(fieldInfo["IsDeleted"], typeof(bool));
                }
            }
            catch
            {
            }
            
            // Runs after every column field is restored and receives the whole name-to-value map,
            // so custom entries are read from the same stream.
            RestoreCustomObjectData(fieldInfo);

            // Change flags are cleared after the restore, so a freshly deserialized object reports
            // no per-field edits; EntityChanged is restored from the stream after this. The restore
            // steps above write the backing fields directly and raise no notifications.
            ResetChangeFlags();
            // Unlike every field above, EntityChanged is read without a ContainsKey check or
            // try/catch, so a stream that lacks this entry makes deserialization throw.
            // GetObjectData always writes it, so streams produced by this class carry it.
            EntityChanged = (bool)Convert.ChangeType(fieldInfo["EntityChanged"], typeof(bool));
        } //Server(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)

        /// <summary>
        /// Counterpart of the SerializationInfo constructor: every key written here is read back
        /// there under the same name, and GetCustomObjectData adds the custom part last.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Fields equal to their field-initializer default are left out of the stream to keep
            // it small. The deserializing constructor skips missing keys, so the field keeps that
            // same default. For example, Enabled is written only when false, and a missing Enabled
            // reads back as true.
            if (_ServerID != 0)
                info.AddValue("ServerID", _ServerID);
            info.AddValue("ServerType", _ServerType);
            if (_Priority != 0)
                info.AddValue("Priority", _Priority);
            // Compared by value against string.Empty, so a null HostName counts as different and
            // is written as null.
            if (_HostName != string.Empty)
                info.AddValue("HostName", _HostName);
            if (_IP != string.Empty)
                info.AddValue("IP", _IP);
            if (_Port != 0)
                info.AddValue("Port", _Port);
            // A SiteID of 0 is skipped; the reader then keeps 0, so "no site" survives as a
            // missing key.
            if (_SiteID != 0)
                info.AddValue("SiteID", _SiteID);
            if (_IsGatewayBRANELOR != false)
                info.AddValue("IsGatewayBRANELOR", _IsGatewayBRANELOR);
            // DateTimeAdded, FailoverStartOn and ServerType are always written, even when they
            // hold their default values.
            info.AddValue("DateTimeAdded", _DateTimeAdded);
            info.AddValue("FailoverStartOn", _FailoverStartOn);
            if (_FailoverCheckDuration != 0)
                info.AddValue("FailoverCheckDuration", _FailoverCheckDuration);
            if (_Enabled != true)
                info.AddValue("Enabled", _Enabled);
            if (_IsDeleted != false)
                info.AddValue("IsDeleted", _IsDeleted);
            info.AddValue("EntityChanged", EntityChanged);
            // AddValue throws on a duplicate name, so the names written by GetCustomObjectData
            // must differ from the keys above.
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Each column is read in isolation, so a missing column or a type mismatch leaves that
        /// field unchanged instead of aborting the load. Nullable columns map DBNull to the field's
        /// empty value: empty string, 0, Unspecific or false.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr)
        {
            try
            {
                // Direct casts unbox, so the column must hold exactly an Int32. A bigint value or
                // DBNull throws, and the catch leaves the previous value in place.
                _ServerID = (int)dr["ServerID"];
            }
            catch
            {
            }
            try
            {
                // Unboxes the column value directly to the enum. This succeeds only when the boxed
                // value's type is the enum's underlying type; otherwise the catch keeps the
                // previous value.
                _ServerType = (ServerType)dr["ServerType"];
            }
            catch
            {
            }
            try
            {
                // Priority is not nullable in the table, so NULL is not mapped here and would
                // leave the old value.
                _Priority = (int)dr["Priority"];
            }
            catch
            {
            }
            try
            {
                // DBNull becomes an empty string, matching the field initializer, so HostName is
                // never null after a successful read of this column.
                _HostName = (dr["HostName"] == DBNull.Value) ? string.Empty : (string)dr["HostName"];
            }
            catch
            {
            }
            try
            {
                // Same DBNull rule as HostName; the text is not validated as an address.
                _IP = (dr["IP"] == DBNull.Value) ? string.Empty : (string)dr["IP"];
            }
            catch
            {
            }
            try
            {
                // Port is declared non-nullable, so there is no DBNull branch; a NULL would throw
                // and be swallowed, keeping the old port.
                _Port = (int)dr["Port"];
            }
            catch
            {
            }
            try
            {
                // A NULL site link loads as 0, the same value that means no site elsewhere in the
                // class; NULL is what the column's OnDelete SetNull rule leaves behind.
                _SiteID = (dr["SiteID"] == DBNull.Value) ? 0 : (int)dr["SiteID"];
            }
            catch
            {
            }
            try
            {
                // Convert.ToBoolean accepts a bit column's bool as well as numeric values, so a
                // stored 1 reads as true and 0 as false; NULL reads as false.
                _IsGatewayBRANELOR = dr["IsGatewayBRANELOR"] != DBNull.Value && Convert.ToBoolean(dr["IsGatewayBRANELOR"]);
            }
            catch
            {
            }
            try
            {
                // A stored SQL minimum date (1753-01-01) is treated the same as NULL and becomes
                // DateTime.MinValue. This lets "unset" round-trip between SqlDateTime's range and
                // .NET's.
                _DateTimeAdded = (dr["DateTimeAdded"] == DBNull.Value || (DateTime)dr["DateTimeAdded"] == System.Data.SqlTypes.SqlDateTime.MinValue.Value) ? DateTime.MinValue : (DateTime)dr["DateTimeAdded"];
            }
            catch
            {
            }
            try
            {
                // Unboxed straight to the enum, with the same type requirement as ServerType
                // above; NULL becomes Unspecific.
                _FailoverStartOn = (dr["FailoverStartOn"] == DBNull.Value) ? FailStartReasonType.Unspecific : (FailStartReasonType)dr["FailoverStartOn"];
            }
            catch
            {
            }
            try
            {
                // NULL becomes 0; a column of a type other than Int32 throws and leaves the
                // previous value.
                _FailoverCheckDuration = (dr["FailoverCheckDuration"] == DBNull.Value) ? 0 : (int)dr["FailoverCheckDuration"];
            }
            catch
            {
            }
            try
            {
                // A NULL Enabled loads as false, even though a new object defaults to true.
                _Enabled = dr["Enabled"] != DBNull.Value && Convert.ToBoolean(dr["Enabled"]);
            }
            catch
            {
            }
            try
            {
                // NULL becomes false, the same as the field default.
                _IsDeleted = dr["IsDeleted"] != DBNull.Value && Convert.ToBoolean(dr["IsDeleted"]);
            }
            catch
            {
            }
            // Runs after all column fields are set, so custom loading sees the freshly read
            // values.
            CustomLoadFromReader();
        } //public override void LoadFromDataReader(IDataReader dr)

        /// <summary>
        /// Only the Site refresh time is reset here before delegating to the custom hook. The next
        /// Site read then queries the store, provided DataStore is set and SiteID is positive.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            _SiteUpdatedTime = DateTime.MinValue;
            ResetCustomRelatedRefreshTimes();
        } //public override void ResetRelatedRefreshTimes()

        /// <summary>
        /// Reads the same field as ServerID; the two differ only in how their setters treat a value
        /// that is already set.
        /// </summary>
        public override int ID
        {
            get
            {
                return _ServerID;
            }
            set
            {
                // The ID can be assigned only while it is still unset (zero or negative). Any
                // later change throws, so a persisted identity cannot be reassigned through this
                // path. The ServerID property setter below has no such guard.
                if (_ServerID <= 0)
                {
                    _ServerID = value;
                    // This setter itself sets neither EntityChanged nor the ServerIDChanged flag;
                    // only OnIdChanged is told of the new value.
                    OnIdChanged(value);
                }
                else
                {
                    // Any reassignment throws, even to the same value; for example, an ID of 7 set
                    // to 7 again still reaches this branch.
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Server", "attempt to change ID value");
                }
            }
        } //public int ID

        /// <summary>
        /// Typed wrapper over the base Clone, so callers get a Server without casting.
        /// </summary>
        public Server Clone()
        {
            return (Server)base.Clone();
        } //public Server Clone()

        /// <summary>
        /// Clears the column flags first, then the custom ones. The serialization constructor calls
        /// this before it restores EntityChanged.
        /// </summary>
        public override void ResetChangeFlags()
        {
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        } //public override void ResetChangeFlags()

        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with the per-field flags, so after this call every
            // ...Changed method returns false until a setter runs again.
            EntityChanged = false;
            _ServerIDChanged = false;
            _ServerTypeChanged = false;
            _PriorityChanged = false;
            _HostNameChanged = false;
            _IPChanged = false;
            _PortChanged = false;
            _SiteIDChanged = false;
            _IsGatewayBRANELORChanged = false;
            _DateTimeAddedChanged = false;
            _FailoverStartOnChanged = false;
            _FailoverCheckDurationChanged = false;
            _EnabledChanged = false;
            _IsDeletedChanged = false;
        } //private void _ResetChangeFlags()

        #endregion

        #region INTERFACE FUNCTIONS

        /// <summary>
        /// Every column property below shares this setter pattern. It checks IsEditable, does
        /// nothing for an equal value, and records old and new values when tracking is on. It then
        /// sets EntityChanged, the field and its flag, and notifies last, so handlers see the new
        /// value.
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
        public int ServerID
        {
            get
            {
                return _ServerID;
            }
            set
            {
                // The edit check comes before the equality test, so assigning the current value to
                // a non-editable entity still throws InvalidOperationException.
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                // For value types, == compares values, so assigning the same value changes
                // nothing, not even the flag.
                if (_ServerID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        // The old value is captured before the field is overwritten; recording it
                        // after the assignment would log the new value twice.
                        TrackFieldValueChange("ServerID", _ServerID, value);
                    }
                    // EntityChanged stays set until ResetChangeFlags runs; setting a field back to
                    // its earlier value does not clear it.
                    EntityChanged = true;
                    _ServerID = value;
                    _ServerIDChanged = true;
                    OnPropertyChanged("ServerID");
                }
            }
        } //public int ServerID
        /// <summary>
        /// True if a setter changed ServerID since the last ResetChangeFlags; the ID setter and
        /// direct field writes do not affect it.
        /// </summary>
        public bool ServerIDChanged()
        {
            return _ServerIDChanged;
        }

        /// <summary>
        /// Stored as an Int column; the enum value is what GetObjectData writes and what
        /// LoadFromDataReader unboxes back.
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public ServerType ServerType
        {
            get
            {
                return _ServerType;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_ServerType != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ServerType", _ServerType, value);
                    }
                    EntityChanged = true;
                    _ServerType = value;
                    _ServerTypeChanged = true;
                    OnPropertyChanged("ServerType");
                }
            }
        } //public ServerType ServerType
        public bool ServerTypeChanged()
        {
            return _ServerTypeChanged;
        }

        /// <summary>
        /// Accepts any int, including values outside the range 0 to MaxPriority.
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int Priority
        {
            get
            {
                return _Priority;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_Priority != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Priority", _Priority, value);
                    }
                    EntityChanged = true;
                    _Priority = value;
                    _PriorityChanged = true;
                    OnPropertyChanged("Priority");
                }
            }
        } //public int Priority
        public bool PriorityChanged()
        {
            return _PriorityChanged;
        }

        /// <summary>
        /// Limited to 50 characters by the column definition. SetHosts and SetHostIP also write
        /// this field directly, without the edit check.
        /// </summary>
        [NodeColumn("Hostname")]
        [DataColumn(ColIndex = 3, SqlDataType = SqlDbType.NVarChar, AllowNull = true, FieldLength = 50)]
        public string HostName
        {
            get
            {
                return _HostName;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                // String equality is ordinal and case-sensitive, so changing only the letter case
                // counts as an edit and is tracked.
                if (_HostName != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("HostName", _HostName, value);
                    }
                    EntityChanged = true;
                    _HostName = value;
                    _HostNameChanged = true;
                    OnPropertyChanged("HostName");
                }
            }
        } //public string HostName
        public bool HostNameChanged()
        {
            return _HostNameChanged;
        }

        /// <summary>
        /// Holds the address as text. IsIPAddress and IPAddress.Parse elsewhere decide whether it
        /// is a literal, and Address prefers it over HostName when it is non-empty.
        /// </summary>
        [DataColumn(ColIndex = 4, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 15)]
        [NodeColumn("IP Address")]
        public string IP
        {
            get
            {
                return _IP;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IP != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IP", _IP, value);
                    }
                    EntityChanged = true;
                    _IP = value;
                    _IPChanged = true;
                    OnPropertyChanged("IP");
                }
            }
        } //public string IP
        public bool IPChanged()
        {
            return _IPChanged;
        }

        /// <summary>
        /// Exposed to connection code through NetPort; 0 is the unset value and is omitted from the
        /// serialization stream.
        /// </summary>
        [DataColumn(ColIndex = 5, SqlDataType = SqlDbType.Int, AllowNull = false)]
        public int Port
        {
            get
            {
                return _Port;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_Port != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Port", _Port, value);
                    }
                    EntityChanged = true;
                    _Port = value;
                    _PortChanged = true;
                    OnPropertyChanged("Port");
                }
            }
        } //public int Port
        public bool PortChanged()
        {
            return _PortChanged;
        }

        /// <summary>
        /// Nullable in the table but int here, with 0 representing no site in both directions.
        /// </summary>
        [DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Site), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.SetNull)]
        public int SiteID
        {
            get
            {
                return _SiteID;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                // Only a real change resets the Site cache; assigning the same ID keeps the cached
                // Site and its refresh time.
                if (_SiteID != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SiteID", _SiteID, value);
                    }
                    EntityChanged = true;
                    _SiteID = value;
                    _SiteIDChanged = true;
                    // Resetting the refresh time forces the Site getter to reload from DataStore
                    // on its next read. Clearing the cached Site for 0 stops a stale site from
                    // being returned once the link is removed.
                    _SiteUpdatedTime = DateTime.MinValue;
                    if (value == 0)
                        _Site = null;
                    OnPropertyChanged("SiteID");
                }
            }
        } //public int SiteID
        public bool SiteIDChanged()
        {
            return _SiteIDChanged;
        }
        /// <summary>
        /// Resolved lazily from SiteID. Assigning an entity caches it but also goes through the
        /// SiteID setter, so the assignment is subject to IsEditable and the cached entity may be
        /// replaced by a store lookup on the next read.
        /// </summary>
        [ForeignKey("SiteID", typeof(Site))]
        public Site Site
        {
            get
            {
                // The refresh time is copied to a local because CheckEntityChangedTime updates it
                // by ref. The cached time is stored only after a successful reload. The getter
                // reloads only when DataStore is set and SiteID is positive; otherwise it returns
                // whatever was last cached or assigned.
                DateTime time = _SiteUpdatedTime;
                if (DataStore != null && _SiteID > 0 && this.CheckEntityChangedTime<Site>(ref time))
                {
                    _Site = DataStore.FindEntityByID<Site>(_SiteID);
                    _SiteUpdatedTime = time;
                }
                return _Site;
            }
            set
            {
                // If the assigned site's ID equals the current SiteID, the SiteID setter does
                // nothing. The assigned object then stays cached with the old refresh time, and no
                // notification fires.
                _Site = value;
                // Setting SiteID through the property keeps change tracking and notifications
                // consistent. It also resets _SiteUpdatedTime, so the next Site read may reload
                // the entity from the store.
                SiteID = (value == null) ? 0 : value.ID;
            }
        }

        /// <summary>
        /// The setter changes only this server; RealIP uses whichever server the store's Find
        /// returns for a true flag.
        /// </summary>
        [DefaultValue(typeof(bool), "false")]
        [DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        public bool IsGatewayBRANELOR
        {
            get
            {
                return _IsGatewayBRANELOR;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsGatewayBRANELOR != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IsGatewayBRANELOR", _IsGatewayBRANELOR, value);
                    }
                    EntityChanged = true;
                    _IsGatewayBRANELOR = value;
                    _IsGatewayBRANELORChanged = true;
                    OnPropertyChanged("IsGatewayBRANELOR");
                }
            }
        } //public bool IsGatewayBRANELOR
        public bool IsGatewayBRANELORChanged()
        {
            return _IsGatewayBRANELORChanged;
        }

        /// <summary>
        /// The column attribute marks it IsReadOnly, but the property setter applies the same edit
        /// rules as the other columns.
        /// </summary>
        [DataColumn(ColIndex = 8, SqlDataType = SqlDbType.DateTime, AllowNull = false, IsReadOnly = true)]
        public DateTime DateTimeAdded
        {
            get
            {
                return _DateTimeAdded;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_DateTimeAdded != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("DateTimeAdded", _DateTimeAdded, value);
                    }
                    EntityChanged = true;
                    _DateTimeAdded = value;
                    _DateTimeAddedChanged = true;
                    OnPropertyChanged("DateTimeAdded");
                }
            }
        } //public DateTime DateTimeAdded
        public bool DateTimeAddedChanged()
        {
            return _DateTimeAddedChanged;
        }

        /// <summary>
        /// Stored as a nullable Int column; NULL round-trips to Unspecific.
        /// </summary>
        [DataColumn(ColIndex = 9, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public FailStartReasonType FailoverStartOn
        {
            get
            {
                return _FailoverStartOn;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_FailoverStartOn != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("FailoverStartOn", _FailoverStartOn, value);
                    }
                    EntityChanged = true;
                    _FailoverStartOn = value;
                    _FailoverStartOnChanged = true;
                    OnPropertyChanged("FailoverStartOn");
                }
            }
        } //public FailStartReasonType FailoverStartOn
        public bool FailoverStartOnChanged()
        {
            return _FailoverStartOnChanged;
        }

        /// <summary>
        /// Nullable Int column; NULL and 0 cannot be told apart once loaded.
        /// </summary>
        [DataColumn(ColIndex = 10, SqlDataType = SqlDbType.Int, AllowNull = true)]
        public int FailoverCheckDuration
        {
            get
            {
                return _FailoverCheckDuration;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_FailoverCheckDuration != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("FailoverCheckDuration", _FailoverCheckDuration, value);
                    }
                    EntityChanged = true;
                    _FailoverCheckDuration = value;
                    _FailoverCheckDurationChanged = true;
                    OnPropertyChanged("FailoverCheckDuration");
                }
            }
        } //public int FailoverCheckDuration
        public bool FailoverCheckDurationChanged()
        {
            return _FailoverCheckDurationChanged;
        }

        /// <summary>
        /// DefaultValue(true) matches the field initializer, and GetObjectData omits the value when
        /// it is true.
        /// </summary>
        [DefaultValue(typeof(bool), "true")]
        [DataColumn(ColIndex = 11, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        public bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_Enabled != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("Enabled", _Enabled, value);
                    }
                    EntityChanged = true;
                    _Enabled = value;
                    _EnabledChanged = true;
                    OnPropertyChanged("Enabled");
                }
            }
        } //public bool Enabled
        public bool EnabledChanged()
        {
            return _EnabledChanged;
        }

        /// <summary>
        /// DefaultValue(false) matches the initializer; true is written to the stream and loaded
        /// from the bit column like the other flags.
        /// </summary>
        [DataColumn(ColIndex = 12, SqlDataType = SqlDbType.Bit, AllowNull = false)]
        [DefaultValue(typeof(bool), "false")]
        public bool IsDeleted
        {
            get
            {
                return _IsDeleted;
            }
            set
            {
                if (IsEditable == false)
                    throw new InvalidOperationException("Can't edit item.");
                if (_IsDeleted != value)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IsDeleted", _IsDeleted, value);
                    }
                    EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;
                    OnPropertyChanged("IsDeleted");
                }
            }
        } //public bool IsDeleted
        public bool IsDeletedChanged()
        {
            return _IsDeletedChanged;
        }

        /// <summary>
        /// Assigning through the setter does not touch _ActionItemsUpdatedTime. An assigned list
        /// therefore lasts only until the store reports ActionItem changes and the getter replaces
        /// it.
        /// </summary>
        [ForeignKey("ServerID", typeof(ActionItem))]
        public SortedBindingList<ActionItem> ActionItems
        {
            get
            {
                DateTime time = _ActionItemsUpdatedTime;
                // This is a lazy per-server filtered view, rebuilt only when ActionItem entities
                // have changed since the last stored time. A server that is not yet saved (ID 0)
                // always returns the empty initial list. The collection getters below follow the
                // same pattern.
                if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<ActionItem>(ref time))
                {
                    // Filter keeps the action items whose ServerID field equals this server's ID.
                    _ActionItems = DataStore.GetEntityList<ActionItem>().Filter(EntityField.ActionItem_ServerID, _ServerID);
                    _ActionItemsUpdatedTime = time;
                }
                return _ActionItems;
            }
            set
            {
                _ActionItems = value;
            }
        }

        /// <summary>
        /// Same lazy filtered view as ActionItems, reloaded when Event entities change.
        /// </summary>
        [ForeignKey("ServerID", typeof(Event))]
        public SortedBindingList<Event> Events
        {
            get
            {
                DateTime time = _EventsUpdatedTime;
                if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<Event>(ref time))
                {
                    _Events = DataStore.GetEntityList<Event>().Filter(EntityField.Event_ServerID, _ServerID);
                    _EventsUpdatedTime = time;
                }
                return _Events;
            }
            set
            {
                _Events = value;
            }
        }

        /// <summary>
        /// Failures recorded against this server, with the same reload rule keyed on Failure
        /// changes.
        /// </summary>
        [ForeignKey("ServerID", typeof(Failure))]
        public SortedBindingList<Failure> Failures
        {
            get
            {
                DateTime time = _FailuresUpdatedTime;
                if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<Failure>(ref time))
                {
                    _Failures = DataStore.GetEntityList<Failure>().Filter(EntityField.Failure_ServerID, _ServerID);
                    _FailuresUpdatedTime = time;
                }
                return _Failures;
            }
            set
            {
                _Failures = value;
            }
        }

        /// <summary>
        /// Host rows whose ServerID is this server, reloaded when Host entities change.
        /// </summary>
        [ForeignKey("ServerID", typeof(Host))]
        public SortedBindingList<Host> Hosts
        {
            get
            {
                DateTime time = _HostsUpdatedTime;
                if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<Host>(ref time))
                {
                    _Hosts = DataStore.GetEntityList<Host>().Filter(EntityField.Host_ServerID, _ServerID);
                    _HostsUpdatedTime = time;
                }
                return _Hosts;
            }
            set
            {
                _Hosts = value;
            }
        }

        /// <summary>
        /// Licenses filtered by License_ServerID; empty until the server has a positive ID and a
        /// store.
        /// </summary>
        [ForeignKey("ServerID", typeof(License))]
        public SortedBindingList<License> Licenses
        {
            get
            {
                DateTime time = _LicensesUpdatedTime;
                if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<License>(ref time))
                {
                    _Licenses = DataStore.GetEntityList<License>().Filter(EntityField.License_ServerID, _ServerID);
                    _LicensesUpdatedTime = time;
                }
                return _Licenses;
            }
            set
            {
                _Licenses = value;
            }
        }

        /// <summary>
        /// Markers filtered by Marker_ServerID, with their own refresh time.
        /// </summary>
        [ForeignKey("ServerID", typeof(Marker))]
        public SortedBindingList<Marker> Markers
        {
            get
            {
                DateTime time = _MarkersUpdatedTime;
                if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<Marker>(ref time))
                {
                    _Markers = DataStore.GetEntityList<Marker>().Filter(EntityField.Marker_ServerID, _ServerID);
                    _MarkersUpdatedTime = time;
                }
                return _Markers;
            }
            set
            {
                _Markers = value;
            }
        }

        /// <summary>
        /// Channels of this server, reloaded when ServerChannel entities change.
        /// </summary>
        [ForeignKey("ServerID", typeof(ServerChannel))]
        public SortedBindingList<ServerChannel> ServerChannels
        {
            get
            {
                DateTime time = _ServerChannelsUpdatedTime;
                if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<ServerChannel>(ref time))
                {
                    _ServerChannels = DataStore.GetEntityList<ServerChannel>().Filter(EntityField.ServerChannel_ServerID, _ServerID);
                    _ServerChannelsUpdatedTime = time;
                }
                return _ServerChannels;
            }
            set
            {
                _ServerChannels = value;
            }
        }

        /// <summary>
        /// Per-server setting rows, distinct from the single ServerSetting object held in
        /// _ServerSetting further down.
        /// </summary>
        [ForeignKey("ServerID", typeof(ServerSetting))]
        public SortedBindingList<ServerSetting> ServerSettings
        {
            get
            {
                DateTime time = _ServerSettingsUpdatedTime;
                if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<ServerSetting>(ref time))
                {
                    _ServerSettings = DataStore.GetEntityList<ServerSetting>().Filter(EntityField.ServerSetting_ServerID, _ServerID);
                    _ServerSettingsUpdatedTime = time;
                }
                return _ServerSettings;
            }
            set
            {
                _ServerSettings = value;
            }
        }

        /// <summary>
        /// Storage servers linked to this server; StorageServer, ServerName, DisplayText and
        /// ChildNodes all read the first entry of this list.
        /// </summary>
        [ForeignKey("ServerID", typeof(StorageServer))]
        public SortedBindingList<StorageServer> StorageServers
        {
            get
            {
                DateTime time = _StorageServersUpdatedTime;
                if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<StorageServer>(ref time))
                {
                    _StorageServers = DataStore.GetEntityList<StorageServer>().Filter(EntityField.StorageServer_ServerID, _ServerID);
                    _StorageServersUpdatedTime = time;
                }
                return _StorageServers;
            }
            set
            {
                _StorageServers = value;
            }
        }

        /// <summary>
        /// Compares all thirteen column values through their getters; a null or non-Server argument
        /// gives false. DateTime equality compares ticks only, so two DateTimeAdded values with the
        /// same ticks but different Kind count as equal. Custom fields join the comparison only
        /// when includeCustomFields is true.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            Server fieldsObj = obj as Server;
            if (fieldsObj != null)
            {
                // String fields use value equality, so an empty HostName or IP and a null one are
                // not equal.
                if (this.ServerID == fieldsObj.ServerID &&
                this.ServerType == fieldsObj.ServerType &&
                this.Priority == fieldsObj.Priority &&
                this.HostName == fieldsObj.HostName &&
                this.IP == fieldsObj.IP &&
                this.Port == fieldsObj.Port &&
                this.SiteID == fieldsObj.SiteID &&
                this.IsGatewayBRANELOR == fieldsObj.IsGatewayBRANELOR &&
                this.DateTimeAdded == fieldsObj.DateTimeAdded &&
                this.FailoverStartOn == fieldsObj.FailoverStartOn &&
                this.FailoverCheckDuration == fieldsObj.FailoverCheckDuration &&
                this.Enabled == fieldsObj.Enabled &&
                this.IsDeleted == fieldsObj.IsDeleted
                )
                {
                    if (includeCustomFields)
                    {
                        // Reached only when every column matches; AreCustomFieldsEqual then
                        // decides the result alone.
                        return this.AreCustomFieldsEqual(obj);
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        } //public bool AreFieldsEqual(object obj, bool includeCustomFields)


        /// <summary>
        /// Not a DataColumn, so LoadFromDataReader and the column keys of GetObjectData never touch
        /// it.
        /// </summary>
        [CustomEntityProperty]
        public bool IsConnected
        {
            get
            {
                return _IsConnected;
            }
            // This is a runtime-only field. Changing it does not set EntityChanged or raise
            // PropertyChanged, but every real change stamps LastUpdatedIsConnectedTime in UTC.
            set
            {
                // Comparing first means a repeated assignment neither tracks anything nor moves
                // the timestamp.
                if (value != _IsConnected)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IsConnected", _IsConnected, value);
                    }
                    _IsConnected = value;
                    // Assigned through the property, so the timestamp change is tracked as well.
                    // With tracking on, one IsConnected change usually records two field changes.
                    LastUpdatedIsConnectedTime = DateTime.UtcNow;
                }
            }
        } //public bool IsConnected

        [CustomEntityProperty]
        public DateTime LastUpdatedIsConnectedTime
        {
            get
            {
                return _LastUpdatedIsConnectedTime;
            }
            set
            {
                // Setting the same time again is ignored and not tracked.
                if (value != _LastUpdatedIsConnectedTime)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("LastUpdatedIsConnectedTime", _LastUpdatedIsConnectedTime, value);
                    }
                    _LastUpdatedIsConnectedTime = value;
                }
            }
        }


        /// <summary>
        /// Runtime value whose setter is tracked like IsConnected's but does not set EntityChanged.
        /// </summary>
        [CustomEntityProperty]
        public DateTime ServerStartedTime
        {
            get
            {
                return _ServerStartedTime;
            }
            set
            {
                if (value != _ServerStartedTime)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("ServerStartedTime", _ServerStartedTime, value);
                    }
                    _ServerStartedTime = value;
                }
            }
        }

        /// <summary>
        /// Runtime failover state set by callers; IsFailover below does not read it.
        /// </summary>
        [CustomEntityProperty]
        public bool IsFailedOver
        {
            get
            {
                return _IsFailedOver;
            }
            set
            {
                if (value != _IsFailedOver)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("IsFailedOver", _IsFailedOver, value);
                    }
                    _IsFailedOver = value;
                }
            }
        }

        /// <summary>
        /// The getter returns the live list, so callers can modify it without any tracking.
        /// </summary>
        [CustomEntityProperty]
        public List<SystemKeyItem> SystemKeys
        {
            get
            {
                return _systemKeys;
            }
            set
            {
                // The comparison is by reference, so changing the list's contents in place is not
                // tracked.
                if (value != _systemKeys)
                {
                    if (IsTrackingFieldChanges)
                    {
                        TrackFieldValueChange("SystemKeys", _systemKeys, value);
                    }
                    _systemKeys = value;
                }
            }
        }

        /// <summary>
        /// Each access to Site may check the store for Site changes, and this getter reads it up to
        /// twice. No site yields an empty string.
        /// </summary>
        public string TimeZone
        {
            get
            {
                if (this.Site != null)
                {
                    return this.Site.TimeZone;
                }
                return "";
            }
        }

        /// <summary>
        /// Resolution order: when IP is empty or there is no DataStore, the cached value is
        /// returned. A non-loopback IP is returned as is. For a loopback IP on a non-BRANELOR server,
        /// the address is borrowed from the gateway BRANELOR in the store. A loopback BRANELOR keeps the
        /// cached value.
        /// </summary>
        public string RealIP
        {
            get
            {
                // With no IP text there is nothing to classify, and without a store no gateway can
                // be found, so the cached value is returned.
                if (string.IsNullOrEmpty(IP) || DataStore == null)
                {
                    return _RealIP;
                }
                else
                {
                    // Any non-loopback IP is taken at face value; the cache is neither read nor
                    // updated on this path.
                    if (!NetUtilities.IsLoopback(IP))
                    {
                        return IP;
                    }
                    else
                    {
                        if (this.ServerType != Entities.ServerType.MediaControlServer)
                        {
                            // When the refresh check reports no change, the previously resolved
                            // cache is returned without a new search.
                            DateTime time = _ServerUpdatedTime;
                            if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<Server>(ref time))
                            {
                                // The cache is cleared before the lookup, so with no gateway BRANELOR
                                // the result is an empty string rather than a stale address.
                                _RealIP = string.Empty;
                                // Searches the store's Server list for a server whose
                                // IsGatewayBRANELOR is true; Find yields one server, or null when
                                // none matches.
                                Server branelor = DataStore.GetEntityList<Server>().Find(EntityField.Server_IsGatewayBRANELOR, true);
                                if (branelor != null)
                                {
                                    // This recurses into the gateway's RealIP. If that gateway
                                    // also has a loopback IP and is an BRANELOR, it yields the
                                    // gateway's own cached value.
                                    _RealIP = branelor.RealIP;
                                }
                                // Stored after the lookup, so later reads reuse this result until
                                // Server entities change again.
                                _ServerUpdatedTime = time;
                            }
                        }
                        return _RealIP;
                    }
                }
            }
            // Sets only the cache. The value is seen when IP is empty, when no store is attached,
            // or on the loopback path.
            set
            {
                _RealIP = value;
            }
        }

        /// <summary>
        /// Writes backing fields directly, so nothing is tracked and no notification fires;
        /// ServerStartedTime, IsFailedOver and SystemKeys keep their values.
        /// </summary>
        public override void ResetAllCustomFields()
        {
            _IsConnected = false;
            _LastUpdatedIsConnectedTime = DateTime.UtcNow;
            // Empty rather than null, so after a reset RealIP's cached fallback returns an empty
            // string.
            _RealIP = string.Empty;
        }

        #endregion

        #region SERVER SPECIFIC FUNCTIONS

        /// <summary>
        /// Matches on Device_InteropServerID instead of a ServerID column. ChildNodes uses this as
        /// the child list for interop servers.
        /// </summary>
        [ForeignKey("InteropServerID", typeof(Device))]
        public SortedBindingList<Device> InteropDevices
        {
            get
            {
                DateTime time = _InteropDevicesUpdatedTime;
                if (DataStore != null && _ServerID > 0 && this.CheckEntityChangedTime<Device>(ref time))
                {
                    _InteropDevices = DataStore.GetEntityList<Device>().Filter(EntityField.Device_InteropServerID, _ServerID);
                    _InteropDevicesUpdatedTime = time;
                }
                return _InteropDevices;
            }
            set
            {
                _InteropDevices = value;
            }
        }

        /// <summary>
        /// The same value as Address: IP when present, otherwise HostName.
        /// </summary>
        public string NetAddress
        {
            get
            {
                return Address;
            }
        }
        /// <summary>
        /// Returns the stored Port column, not ExternalPort.
        /// </summary>
        public int NetPort
        {
            get
            {
                return Port;
            }
        }

        /// <summary>
        /// LPRServer has no case here and maps to UNKNOWN, although GetNodeType recognises it.
        /// </summary>
        public string GetTypeShortName()
        {
            switch (this.ServerType)
            {
                case ServerType.MediaControlServer:
                    // The short tags are literal strings and are not localized.
                    return "BRANELOR";
                case ServerType.StorageServer:
                    return "SS";
                case ServerType.RemoteGateway:
                    return "RGW";
                case ServerType.InteropServer:
                    return "IS";
                default:
                    return "UNKNOWN";
            }
        }

        /// <summary>
        /// Normal and gateway servers have non-overlapping ranges of 256 values each: 1–256 and
        /// 257–512. Both exceed MaxPriority (255) at their upper ends.
        /// </summary>
        public enum ServerPriority
        {
            NormalFirst = 1,
            NormalLast = 256,
            GatewayFirst = 257,
            GatewayLast = 512,
        } //public enum ServerPriority

        #endregion

        /// <summary>
        /// A single ServerSetting instance is created per Server and can be replaced by callers. It
        /// is not one of the ServerSettings rows and is not written by GetObjectData.
        /// </summary>
        public ServerSetting ServerSetting
        {
            get
            {
                return _ServerSetting;
            }
            set
            {
                _ServerSetting = value;
            }
        } ServerSetting _ServerSetting = new ServerSetting();

        /// <summary>
        /// Held in memory only; GetObjectData does not write it, so a deserialized copy starts with
        /// null unless the custom hooks restore it.
        /// </summary>
        public SecurityToken Token
        {
            get
            {
                return _Token;
            }
            set
            {
                _Token = value;
            }
        } SecurityToken _Token;

        /// <summary>
        /// Static, so one value is shared by every Server instance in the process, unlike the
        /// per-object state around it.
        /// </summary>
        public static bool ResolveHostname
        {
            get
            {
                return _resolveHostname;
            }
            set
            {
                _resolveHostname = value;
            }
        } static bool _resolveHostname;

        /// <summary>
        /// Prefers the name of the first linked storage server, which comes from the lazily loaded
        /// StorageServers list; otherwise it falls back to HostName, even if that is empty.
        /// </summary>
        public string ServerName
        {
            get
            {
                if (StorageServer != null)
                {
                    return StorageServer.Name;
                }
                return HostName;
            }
        } //public string ServerName

        /// <summary>
        /// IP takes precedence over HostName; the result is empty when neither is set.
        /// </summary>
        public string Address
        {
            get
            {
                if (!String.IsNullOrEmpty(IP))
                {
                    // A non-empty IP wins even if it is a loopback literal; RealIP is not
                    // consulted here.
                    return IP;
                }
                else
                {
                    if (!String.IsNullOrEmpty(HostName))
                    {
                        return HostName;
                    }

                }
                // Empty when both IP and HostName are null or empty; CheckPingStatus then cannot
                // parse it and reports Unknown.
                return string.Empty;
            }
        } //public string Address

        /// <summary>
        /// Passes Address through, so an IP literal is tested in preference to the host name; with
        /// neither set, an empty string is passed.
        /// </summary>
        public bool IsLocalHost()
        {
            return NetUtilities.IsLocalAddress(Address);
        }
        /// <summary>
        /// Same source as IsLocalHost, but asks only whether Address is a loopback.
        /// </summary>
        public bool HaveLoopbackAddress()
        {
            return NetUtilities.IsLoopback(Address);
        }

        /// <summary>
        /// Writes the backing field directly, bypassing IsEditable and field-change tracking while
        /// still marking the entity changed.
        /// </summary>
        private void SetHostIP(string hostname)
        {
            // Classifies the argument: an IP literal goes to IP and anything else to HostName, so
            // a name containing letters lands in HostName.
            if (NetUtilities.IsIPAddress(hostname))
            {
                EntityChanged = true;
                _IP = hostname;
                _IPChanged = true;
                OnPropertyChanged("IP");
            }
            else
            {
                EntityChanged = true;
                _HostName = hostname;
                _HostNameChanged = true;
                OnPropertyChanged("HostName");
            }
        }

        /// <summary>
        /// Sets the hosts.
        /// precedence should be in HOSTANAME, then IP
        /// </summary>
        public void SetHosts()
        {
            // Nothing to resolve when a host name is present and IP already parses as an address.
            if (!string.IsNullOrEmpty(_HostName) && NetUtilities.IsIPAddress(_IP))
            {
                return;
            }
            // The host name is preferred as the source. The IP is used only when no name is
            // stored, and the name may itself be an IP literal.
            string hostname = (string.IsNullOrEmpty(_HostName) == false) ? _HostName : _IP;
            // With a literal source, the address is copied into _IP and a name is derived from it;
            // otherwise the branch below resolves the name to an address.
            if (NetUtilities.IsIPAddress(hostname))
            {
                IPAddress ip = IPAddress.Parse(hostname);
                // Loopback addresses are not looked up in DNS and are named "localhost". IPChanged
                // is not set on this path, and no PropertyChanged is raised anywhere in this
                // method.
                if (IPAddress.IsLoopback(ip))
                {
                    EntityChanged = true;
                    // _IP is reassigned to the source text. When the source came from _IP this is
                    // the same value; when it came from _HostName, the literal moves into IP.
                    _IP = hostname;
                    _HostName = "localhost";
                    _HostNameChanged = true;
                    return;
                }

                // If the reverse lookup throws, EntityChanged and the new _IP are already set
                // while HostName keeps its old value.
                try
                {
                    EntityChanged = true;
                    _IP = hostname;
                    // The name returned for the address replaces _HostName, which may previously
                    // have held the literal itself.
                    _HostName = NetUtilities.GetHostName(hostname);
                    _HostNameChanged = true;
                }
                catch
                {
                }
            }
            else //hostname is either name or a URL
            {
                // Here the source is a name or other non-literal text, such as mediaserver. It is
                // resolved forward, and the first IPv4 address, if any, replaces _IP.
                try
                {
                    // Only the first IPv4 address is kept. If resolution fails or returns nothing,
                    // the previous IP stays in place.
                    foreach (IPAddress ip in NetUtilities.GetIPv4Addresses(hostname))
                    {
                        EntityChanged = true;
                        // ToString gives the dotted text form of the address.
                        _IP = ip.ToString();
                        _IPChanged = true;
                        break;
                    }
                }
                catch
                {
                }
                // Covers the case where the source was taken from _IP because _HostName was empty.
                // The literal then becomes the host name as well.
                if (hostname != _HostName)
                {
                    // Comparison is by value, so a source taken from _HostName never rewrites it.
                    EntityChanged = true;
                    _HostName = hostname;
                    _HostNameChanged = true;
                }
            }
        }

        /// <summary>
        /// Goes through the IP property, so IsEditable is enforced and the change is tracked. That
        /// setter's exception is swallowed by the catch below, along with any resolution failure.
        /// </summary>
        public void SetIPByHostName()
        {
            // Resolves the current _HostName forward; an unresolvable name leaves IP unchanged.
            try
            {
                foreach (IPAddress ip in NetUtilities.GetIPv4Addresses(_HostName))
                {
                    // Assigned through the property, so an unchanged address is a no-op, and a
                    // changed one is flagged and notified.
                    IP = ip.ToString();
                    //can only have one IP for Servers
                    break;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Does nothing unless IP parses as an address; lookup failures leave HostName unchanged.
        /// </summary>
        public void SetHostNameByIP()
        {
            // Only text accepted by IsIPAddress is used; a server with only a host name keeps its
            // name.
            if (NetUtilities.IsIPAddress(_IP))
            {
                if (IPAddress.IsLoopback(IPAddress.Parse(_IP)))
                {
                    // This assignment is outside the try block, so an InvalidOperationException
                    // from the HostName setter on a non-editable entity reaches the caller on this
                    // path.
                    HostName = "localhost";
                    return;
                }
                try
                {
                    // Inside the try, lookup failures and setter exceptions are both swallowed,
                    // leaving HostName as it was.
                    HostName = NetUtilities.GetHostName(_IP);
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Only the first linked StorageServer is used; it returns null for unsaved servers or when
        /// none are linked.
        /// </summary>
        public StorageServer StorageServer
        {
            // Each StorageServers access runs the refresh check, and this getter reads it up to
            // three times in one call.
            get
            {
                // A null list, whether assigned by a caller or produced by a reload, and an empty
                // list both give null.
                if (StorageServers != null && StorageServers.Count > 0)
                {
                    return StorageServers[0];
                }
                return null;
            }
        }

        public SortedBindingList<ActionItem> GetSpecificActions(ActionGroupEnum specificGroup)
        {
            return new SortedBindingList<ActionItem>();
        }

        /// <summary>
        /// Synchronous: the calling thread blocks until a reply arrives or the five-second timeout
        /// expires.
        /// </summary>
        public IPStatus CheckPingStatus()
        {
            try
            {
                // Parse throws when Address is a host name rather than an IP literal. That case
                // and any send failure both report IPStatus.Unknown.
                IPAddress ipAddress = IPAddress.Parse(Address);
                // The Ping object is disposed when the reply returns or when an exception leaves
                // the block.
                using (System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping())
                {
                    System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions();
                    // Use the default Ttl value which is 128,
                    // but change the fragmentation behavior.
                    options.DontFragment = true;
                    // The payload is the ASCII bytes of the address text, so its length varies with
                    // the address.
                    byte[] buffer = System.Text.Encoding.ASCII.GetBytes(this.Address);
                    // Wait 5 seconds for a reply.
                    int timeout = 5000;
                    System.Net.NetworkInformation.PingReply reply = pingSender.Send(
                        ipAddress,
                        timeout,
                        buffer,
                        options);

                    // Returns the reply's status as is, for example Success or TimedOut; only
                    // exceptions turn into Unknown.
                    return reply.Status;
                }
            }
            catch
            {
            }
            return IPStatus.Unknown;
        }

        /// <summary>
        /// Non-zero only for an interop server attached to a data store; the value is read through
        /// a ServerSettingsManager that is disposed after each call.
        /// </summary>
        public int ExternalPort
        {
            // Zero for every other server type and for an object with no store, without creating a
            // settings manager.
            get
            {
                if (this.ServerType != Entities.ServerType.InteropServer)
                {
                    return 0;
                }
                if (DataStore == null)
                {
                    return 0;
                }
                using (ServerSettingsManager ssm = new ServerSettingsManager(DataStore as TeldaliaDataStore, this))
                {
                    return ssm.InteropServer_ExternalPort;
                }
            }
        }

        /// <summary>
        /// Accumulated failure messages kept in memory only; the field is NonSerialized and not
        /// written by GetObjectData.
        /// </summary>
        public string FailureText
        {
            get
            {
                return _FailureText;
            }
            set
            {
                _FailureText = value;
            }
        }
        [NonSerialized]
        string _FailureText = string.Empty;

        /// <summary>
        /// Successive failure messages are joined with '&amp;'; the first one gets no separator.
        /// </summary>
        public void AppendFailureText(string failureText)
        {
            // For example, appending a and then b to an empty text gives a&b. A null or empty
            // argument still adds the separator when text already exists, leaving a trailing &.
            if (!string.IsNullOrEmpty(_FailureText))
            {
                _FailureText = _FailureText + "&";
            }
            _FailureText = _FailureText + failureText;
        }

        [NonSerialized]
        DateTime _RecordStartTime = DateTime.MinValue;

        /// <summary>
        /// Excluded from XML serialization and from the binary stream; MinValue means no recording
        /// time.
        /// </summary>
        [XmlIgnore()]
        public DateTime RecordStartTime
        {
            get
            {
                return _RecordStartTime;
            }
            set
            {
                _RecordStartTime = value;
            }
        } //public DateTime RecordStartTime
        /// <summary>
        /// The stored time is taken as UTC and shown in local time; MinValue means unset and gives
        /// an empty string.
        /// </summary>
        public string LocalRecordStartTimeText
        {
            get
            {
                // Checked before conversion, so the unset value is not shifted by the local
                // offset.
                if (_RecordStartTime == DateTime.MinValue)
                {
                    return string.Empty;
                }
                else
                {
                    // ToLocalTime treats a DateTimeKind of Unspecified as UTC and leaves a Local
                    // value unchanged. The format gives year-month-day and a zero-padded 24-hour
                    // time.
                    return _RecordStartTime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
        } //public string LocalRecordStartTimeText

        [NonSerialized]
        DateTime _RecordEndTime = DateTime.MinValue;

        [XmlIgnore()]
        public DateTime RecordEndTime
        {
            get
            {
                return _RecordEndTime;
            }
            set
            {
                _RecordEndTime = value;
            }
        } //public DateTime RecordEndTime

        /// <summary>
        /// Same conversion and empty-string rule as LocalRecordStartTimeText, applied to
        /// RecordEndTime.
        /// </summary>
        public string LocalRecordEndTimeText
        {
            get
            {
                if (_RecordEndTime == DateTime.MinValue)
                {
                    return string.Empty;
                }
                else
                {
                    return _RecordEndTime.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss");
                }
            }
        } //public string LocalRecordEndTimeText

        [NodeColumn("Displayed Text")]
        public string DisplayText
        {
            get
            {
                // Falls back to IP for storage servers and gateways with no linked StorageServer.
                // Other types prefer HostName, show RealIP when the name is empty, and combine
                // both otherwise.
                string text = IP;
                // RemoteGateway shares the storage-server branch and never gets the gateway
                // suffix, even with IsGatewayBRANELOR set.
                switch (this.ServerType)
                {
                    case ServerType.StorageServer:
                    case ServerType.RemoteGateway:
                        if (this.StorageServer != null)
                        {
                            text = this.StorageServer.Name + " (" + this.RealIP + ")";
                        }
                        break;
                    default:
                        // HostName equal to IP covers a server whose name holds its own literal,
                        // and an empty IP covers name-only servers; both show the name alone.
                        if (HostName == IP || IP == "")
                        {
                            text = HostName;
                        }
                        else if (HostName == "")
                        {
                            // Reached only when IP is non-empty and HostName is empty. For a
                            // loopback IP this shows the resolved or cached RealIP, which can be
                            // empty or null.
                            text = RealIP;
                        }
                        else
                        {
                            // For example, HostName alpha with a non-loopback IP shows alpha
                            // followed by the IP in parentheses. With a loopback IP, the
                            // parentheses hold RealIP's result instead.
                            text = HostName + " (" + this.RealIP + ")";
                        }
                        if (IsGatewayBRANELOR)
                        {
                            // Appended after every default-branch choice, including an empty text,
                            // which then shows only the gateway suffix.
                            text = text + " - Gateway";
                        }
                        break;
                }
                return text;
            }
        } //public string DisplayText

        /// <summary>
        /// Maps each known ServerType to the node type of the same name; any other value maps to
        /// Undefined.
        /// </summary>
        public TeldaliaNodeType GetNodeType()
        {
            switch (this.ServerType)
            {
                case ServerType.MediaControlServer:
                    return TeldaliaNodeType.MediaControlServer;
                case ServerType.StorageServer:
                    return TeldaliaNodeType.StorageServer;
                case ServerType.RemoteGateway:
                    return TeldaliaNodeType.RemoteGateway;
                case ServerType.InteropServer:
                    return TeldaliaNodeType.InteropServer;
                case ServerType.LPRServer:
                    return TeldaliaNodeType.LPRServer;
                default:
                    return TeldaliaNodeType.Undefined;
            }
        } //public TeldaliaNodeType GetNodeType()

        /// <summary>
        /// Image selection uses exactly the node type.
        /// </summary>
        public TeldaliaNodeType GetImageType()
        {
            return GetNodeType();
        }

        /// <summary>
        /// An explicitly assigned list wins. Otherwise a fresh filtered list of IP devices is built
        /// on every read and is not cached. Types not listed get null.
        /// </summary>
        public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        {
            // MediaControlServer and LPRServer have no case, so they return null unless a list was
            // assigned.
            get
            {
                if (childNodes != null)
                {
                    return childNodes;
                }
                SortedBindingList<ITeldaliaTreeNode> ibs = null;
                switch (this.ServerType)
                {
                    case ServerType.StorageServer:
                    case ServerType.RemoteGateway:
                        if (this.StorageServer != null)
                        {
                            // Filters by the property name IsIPDevice given as a string, so only
                            // devices whose IsIPDevice is true become children.
                            SortedBindingList<Device> list = this.StorageServer.Devices.Filter("IsIPDevice", true);
                            ibs = list.ConvertItemType<ITeldaliaTreeNode>();
                        }
                        break;
                    case ServerType.InteropServer:
                        {
                            // InteropDevices is itself lazily reloaded, so this list reflects the
                            // store as of that refresh check.
                            SortedBindingList<Device> list = this.InteropDevices.Filter("IsIPDevice", true);
                            ibs = list.ConvertItemType<ITeldaliaTreeNode>();
                        }
                        break;
                }
                return ibs;
            }
            set
            {
                childNodes = value;
            }
        } //public SortedBindingList<ITeldaliaTreeNode> ChildNodes
        /// <summary>
        /// Set only through the ChildNodes setter; while non-null, it replaces the computed list
        /// entirely.
        /// </summary>
        [NonSerialized]
        SortedBindingList<ITeldaliaTreeNode> childNodes = null;

        /// <summary>
        /// Plain auto-property, not part of the serialization stream written by GetObjectData.
        /// </summary>
        public ITeldaliaTreeNode ParentNode
        {
            get;
            set;
        } //public ITeldaliaTreeNode ParentNode

        /// <summary>
        /// Compares this server's Address with the given name or address through
        /// NetUtilities.IsSameHost.
        /// </summary>
        public bool IsSameHost(string hostNameOrAddress)
        {
            return NetUtilities.IsSameHost(Address, hostNameOrAddress);
        }

        /// <summary>
        /// The connection type is ignored; only IsConnected decides, so Problem is never returned
        /// here.
        /// </summary>
        public ConnectionStatus GetConnectionStatus(ConnectionType type)
        {
            if (IsConnected)
            {
                return ConnectionStatus.OK;
            }
            return ConnectionStatus.Disconnected;
        } //public ConnectionStatus GetConnectionStatus(ConnectionType type)

        /// <summary>
        /// Problem and Disconnected share the same resource text; any other status gives an empty
        /// string.
        /// </summary>
        public string GetConnectionStatusText(ConnectionType type)
        {
            ConnectionStatus status = GetConnectionStatus(type);
            switch (status)
            {
                case ConnectionStatus.Disconnected:
                case ConnectionStatus.Problem:
                    return Resources.ConnectionStatus_Disconnected;
                case ConnectionStatus.OK:
                    return Resources.ConnectionStatus_Connected;
                default:
                    return string.Empty;
            }
        } //public string GetConnectionStatusText(ConnectionType type)

        /// <summary>
        /// Constant false; the settable failover state is held in IsFailedOver.
        /// </summary>
        public bool IsFailover
        {
            get
            {
                return false;
            }
        }
    } //public class Server : TeldaliaBase
} //namespace Teldalia.Common.Entities
