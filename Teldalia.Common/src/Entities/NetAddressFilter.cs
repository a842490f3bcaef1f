/*
 * Represents one row of the NetAddressFilters table: an IP address range from BeginAddress to
 * EndAddress linked to a user, role or host type, with a filter method and an order value. Values
 * enter through the constructors, LoadFromDataReader or ISerializable deserialization, and leave
 * through GetObjectData. Each property setter records a per-field change flag, marks EntityChanged
 * and raises PropertyChanged, and ResetChangeFlags clears them all. The User, Role and HostType
 * properties load related entities from DataStore and cache them, keyed by the matching ID and a
 * refresh timestamp. The static CompareAddress methods order IP addresses, and Contain uses them
 * to test whether an address falls inside the range.
 */
namespace Teldalia.Common.Entities
{
	#region Using Directives

	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Net;
	using System.Xml.Serialization;
	using System.Runtime.Serialization;

	using Teldalia.Common.Data;
	using Teldalia.Common.Entities;
	using Teldalia.Common.Exceptions;

	#endregion

	[Serializable()]
	[TableName("NetAddressFilters")]
	public class NetAddressFilter : TeldaliaBase, INotifyPropertyChanged, ISerializable
	{

		/// <summary>
		/// 实体信息名字
		/// </summary>
		public const string TypeName = "NetAddressFilter";

		/// <summary>
		/// These match the FieldLength of 50 declared on the BeginAddress and EndAddress columns;
		/// the setters in this class do not check lengths against them.
		/// </summary>
		public const int MaxLengthBeginAddress = 50;
		public const int MaxLengthEndAddress = 50;
		#region Primary Key Fields

		private int _NetAddressFilterID;
		/// <summary>
		/// Each ...Changed flag is set by its property setter only when the value really changes,
		/// and is cleared by _ResetChangeFlags; direct field writes in the constructors and
		/// LoadFromDataReader do not set it.
		/// </summary>
		private bool _NetAddressFilterIDChanged = false;

		#endregion


		#region Other Fields

		private int _UserID;
		private bool _UserIDChanged = false;

		/// <summary>
		/// Stamp of the last load of _User through the User getter; it starts at DateTime.MinValue
		/// and is put back to that value whenever UserID changes or ResetRelatedRefreshTimes runs.
		/// </summary>
		private DateTime _UserUpdatedTime = DateTime.MinValue;
		/// <summary>
		/// GetObjectData writes only the IDs, never these cached objects, so after deserialization
		/// the caches are empty until the navigation getters reload them.
		/// </summary>
		[NonSerialized()]
		private User _User;

		private int _RoleID;
		private bool _RoleIDChanged = false;

		private DateTime _RoleUpdatedTime = DateTime.MinValue;
		[NonSerialized()]
		private Role _Role;

		private int _HostTypeID;
		private bool _HostTypeIDChanged = false;

		private DateTime _HostTypeUpdatedTime = DateTime.MinValue;
		[NonSerialized()]
		private HostType _HostType;

		private string _BeginAddress = string.Empty;
		private bool _BeginAddressChanged = false;

		private string _EndAddress = string.Empty;
		private bool _EndAddressChanged = false;

		/// <summary>
		/// Holds the enum's zero value until assigned; LoadFromDataReader instead maps a NULL
		/// column to FilterMethodType.Allow.
		/// </summary>
		private FilterMethodType _FilterMethod;
		private bool _FilterMethodChanged = false;

		private int _Order;
		private bool _OrderChanged = false;
		#endregion

		public override EntityType EntityType
		{
			get { return EntityType.NetAddressFilter; }
		}

		public NetAddressFilter() : base()
		{
			CustomConstructor();
		}

		/// <summary>
		/// A null nullable argument becomes 0 or the enum default, but strings are stored as given,
		/// so a null BeginAddress stays null rather than string.Empty. Fields are written directly
		/// after CustomConstructor, so these values win over anything it set on them, and no change
		/// flags, tracking or PropertyChanged events result.
		/// </summary>
		public NetAddressFilter(int? __UserID, int? __RoleID, int? __HostTypeID, string __BeginAddress, string __EndAddress, FilterMethodType? __FilterMethod, int? __Order) : base()
		{
			CustomConstructor();
			_UserID = __UserID.GetValueOrDefault();
			_RoleID = __RoleID.GetValueOrDefault();
			_HostTypeID = __HostTypeID.GetValueOrDefault();
			_BeginAddress = __BeginAddress;
			_EndAddress = __EndAddress;
			_FilterMethod = __FilterMethod.GetValueOrDefault();
			_Order = __Order.GetValueOrDefault();
		}

		/// <summary>
		/// Constructor to be used during deserialization
		/// </summary>
		public NetAddressFilter(SerializationInfo info, StreamingContext context): base()
		{
			// All entries are copied into a dictionary so each field can be looked up by name; a
			// key that is absent, because GetObjectData skipped a zero or empty value, leaves its
			// field at the default.
			Dictionary<string, object> infoData = new Dictionary<string, object>();

			foreach (SerializationEntry infoItem in info) {
				infoData[infoItem.Name] = infoItem.Value;
			}



			// Each field is restored in its own try block, so a value that fails to convert leaves
			// only that field at its default while the rest still load.
			try {
				if (infoData.ContainsKey("NetAddressFilterID")) {
					_NetAddressFilterID = (int)Convert.ChangeType(infoData["NetAddressFilterID"], typeof(int));
				}
			} catch {
			}


			try {
				if (infoData.ContainsKey("UserID")) {
					_UserID = (int)Convert.ChangeType(infoData["UserID"], typeof(int));
				}
			} catch {
			}

			try {
				if (infoData.ContainsKey("RoleID")) {
					_RoleID = (int)Convert.ChangeType(infoData["RoleID"], typeof(int));
				}
			} catch {
			}

			try {
				if (infoData.ContainsKey("HostTypeID")) {
					_HostTypeID = (int)Convert.ChangeType(infoData["HostTypeID"], typeof(int));
				}
			} catch {
			}

			try {
				if (infoData.ContainsKey("BeginAddress")) {
					_BeginAddress = (string)Convert.ChangeType(infoData["BeginAddress"], typeof(string));
				}
			} catch {
			}

			try {
				if (infoData.ContainsKey("EndAddress")) {
					_EndAddress = (string)Convert.ChangeType(infoData["EndAddress"], typeof(string));
				}
			} catch {
			}

			try {
				if (infoData.ContainsKey("FilterMethod")) {
					_FilterMethod = (FilterMethodType)Convert.ChangeType(infoData["FilterMethod"], typeof(FilterMethodType));
				}
			} catch {
			}

			try {
				if (infoData.ContainsKey("Order")) {
					_Order = (int)Convert.ChangeType(infoData["Order"], typeof(int));
				}
			} catch {
			}

			// EntityChanged is read without a ContainsKey check, so data lacking this key makes
			// the constructor throw; GetObjectData always writes it.
			bool entityChanged = (bool)Convert.ChangeType(infoData["EntityChanged"], typeof(bool));

			// The order matters: ResetChangeFlags clears EntityChanged along with every per-field
			// flag, so the saved EntityChanged value has to be applied after it.
			this.RestoreCustomObjectData(infoData);
			this.ResetChangeFlags();
			this.EntityChanged = entityChanged;
		}

		/// <summary>
		/// Function used to support ISerializable
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Zero IDs and empty strings are not written; the deserialization constructor leaves a
			// missing key's field at its default, so these values come back unchanged.
			if (_NetAddressFilterID != 0 ) {
				info.AddValue("NetAddressFilterID", _NetAddressFilterID);
			}

			if (_UserID != 0 ) {
				info.AddValue("UserID", _UserID);
			}

			if (_RoleID != 0 ) {
				info.AddValue("RoleID", _RoleID);
			}

			if (_HostTypeID != 0 ) {
				info.AddValue("HostTypeID", _HostTypeID);
			}

			if (_BeginAddress != string.Empty ) {
				info.AddValue("BeginAddress", _BeginAddress);
			}

			if (_EndAddress != string.Empty ) {
				info.AddValue("EndAddress", _EndAddress);
			}

			// FilterMethod is written even when it holds the enum default.
			info.AddValue("FilterMethod", _FilterMethod);

			if (_Order != 0 ) {
				info.AddValue("Order", _Order);
			}


			// Always written, because the deserialization constructor reads this key with no
			// check.
			info.AddValue("EntityChanged", this.EntityChanged);
			this.GetCustomObjectData(info, context);
		}

		public override void LoadFromDataReader(System.Data.IDataReader dr)
		{

			try {
				// Each column is read in its own try block, so a missing column or a failed cast
				// keeps the field's previous value instead of aborting the load. The primary key
				// and BeginAddress are cast without a DBNull check, in line with their AllowNull =
				// false columns.
				_NetAddressFilterID = (int)dr["NetAddressFilterID"];
			} catch {
			}

			try {
				_UserID = ((dr["UserID"] == DBNull.Value) ? 0 : (int)dr["UserID"]);
			} catch {
			}

			try {
				_RoleID = ((dr["RoleID"] == DBNull.Value) ? 0 : (int)dr["RoleID"]);
			} catch {
			}

			try {
				_HostTypeID = ((dr["HostTypeID"] == DBNull.Value) ? 0 : (int)dr["HostTypeID"]);
			} catch {
			}

			try {
				_BeginAddress = (string)dr["BeginAddress"];
			} catch {
			}

			try {
				_EndAddress = ((dr["EndAddress"] == DBNull.Value) ? string.Empty : (string)dr["EndAddress"]);
			} catch {
			}

			try {
				// A NULL FilterMethod column is read as FilterMethodType.Allow.
				_FilterMethod = ((dr["FilterMethod"] == DBNull.Value) ? FilterMethodType.Allow : (FilterMethodType)dr["FilterMethod"]);
			} catch {
			}

			try {
				_Order = ((dr["Order"] == DBNull.Value) ? 0 : (int)dr["Order"]);
			} catch {
			}

			// Runs after every mapped column is assigned, so the hook sees the loaded values.
			this.CustomLoadFromReader();
		}

		public override void ResetRelatedRefreshTimes()
		{
			// Putting each stamp back to its starting MinValue makes the next read of User, Role
			// or HostType go through CheckEntityChangedTime again; the cached objects stay until
			// then.
			this._UserUpdatedTime = DateTime.MinValue;
			this._RoleUpdatedTime = DateTime.MinValue;
			this._HostTypeUpdatedTime = DateTime.MinValue;

			ResetCustomRelatedRefreshTimes();
		}

		/// <summary>
		/// ID can be assigned only while the key is zero or negative; once it is positive, any
		/// further assignment throws. It writes the field directly, skipping the IsEditable check,
		/// change tracking and the NetAddressFilterIDChanged flag that the NetAddressFilterID
		/// property applies.
		/// </summary>
		public override int ID {
			get { return _NetAddressFilterID; }
			set {
				if (_NetAddressFilterID <= 0) {
					_NetAddressFilterID = value;
					OnIdChanged(value);
				} else {
					throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "NetAddressFilter", "attempt to change ID value");
				}
			}
		}

		public NetAddressFilter Clone()
		{
			// The cast throws if base.Clone returns an object of another type.
			return (NetAddressFilter)base.Clone();
		}

		public override void ResetChangeFlags()
		{
			_ResetChangeFlags();
			ResetCustomChangeFlags();
		}

		/// <summary>
		/// Clears EntityChanged and all eight per-field flags; ResetChangeFlags then calls the
		/// custom hook for the rest.
		/// </summary>
		private void _ResetChangeFlags()
		{
			EntityChanged = false;

			_NetAddressFilterIDChanged = false;

			_UserIDChanged = false;

			_RoleIDChanged = false;

			_HostTypeIDChanged = false;

			_BeginAddressChanged = false;

			_EndAddressChanged = false;

			_FilterMethodChanged = false;

			_OrderChanged = false;
		}

		/// <summary>
		/// NetAddressFilterID
		/// </summary>
		[DataColumn(ColIndex = 0, SqlDataType = SqlDbType.Int, AllowNull = false, IsPrimaryKey = true, IsIdentity = true)]
		public int NetAddressFilterID {
			get { return _NetAddressFilterID; }
			set {
				// Every setter follows the same order: refuse edits when IsEditable is false, do
				// nothing when the value is equal, record the old and new values if tracking is
				// on, then set EntityChanged, the field and its flag, and raise PropertyChanged
				// last. Assigning an equal value therefore raises no event and leaves the flags
				// unchanged.
				if (!this.IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_NetAddressFilterID != value) {
					if (this.IsTrackingFieldChanges) {
						this.TrackFieldValueChange("NetAddressFilterID", _NetAddressFilterID, value);
					}
					EntityChanged = true;
					_NetAddressFilterID = value;
					_NetAddressFilterIDChanged = true;
					OnPropertyChanged("NetAddressFilterID");
				}

			}
		}
		/// <summary>
		/// Returns true if NetAddressFilterID changed
		/// </summary>
		public bool NetAddressFilterIDChanged()
		{
			return _NetAddressFilterIDChanged;
		}

		/// <summary>
		/// UserID
		/// </summary>
		[DataColumn(ColIndex = 1, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(User), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int UserID {
			get { return _UserID; }
			set {
				if (!this.IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_UserID != value) {
					if (this.IsTrackingFieldChanges) {
						this.TrackFieldValueChange("UserID", _UserID, value);
					}
					EntityChanged = true;
					_UserID = value;
					_UserIDChanged = true;

					// A new key resets the refresh stamp so the User getter checks again, and a
					// key of 0 drops the cached User; for a nonzero key the old object stays
					// cached until the getter reloads it.
					_UserUpdatedTime = DateTime.MinValue;
					if (value == 0) {
						_User = null;
					}
					OnPropertyChanged("UserID");
				}

			}
		}
		/// <summary>
		/// Returns true if UserID changed
		/// </summary>
		public bool UserIDChanged()
		{
			return _UserIDChanged;
		}

		/// <summary>
		/// Navigation property for ForeignKey fk_NetAddressFilterUser. Child items: fk_NetAddressFilterUser_1.
		/// </summary>
		[ForeignKey("UserID", typeof(User))]
		public User User {
			get {
				DateTime entityChangedTime = _UserUpdatedTime;
				// Reloads only when a DataStore is attached, the key is positive and
				// CheckEntityChangedTime returns true; that call receives the stored stamp by
				// reference, and the value it leaves there becomes the new stamp. Otherwise the
				// cached _User, which may be null, is returned as is.
				if (((DataStore != null) && ((_UserID > 0) && this.CheckEntityChangedTime<User>(ref entityChangedTime)))) {
					_User = DataStore.FindEntityByID<User>(_UserID);
					_UserUpdatedTime = entityChangedTime;
				}
				return _User;
			}
			set {
				// The object is cached first, and its ID then goes through the UserID setter. If
				// that ID is 0, as it is for null, and differs from the current key, the setter
				// clears the cache again.
				_User = value;
				UserID = ((value == null) ? 0 : value.ID);
			}
		}

		/// <summary>
		/// RoleID
		/// </summary>
		[DataColumn(ColIndex = 2, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(Role), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int RoleID {
			get { return _RoleID; }
			set {
				if (!this.IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_RoleID != value) {
					if (this.IsTrackingFieldChanges) {
						this.TrackFieldValueChange("RoleID", _RoleID, value);
					}
					EntityChanged = true;
					_RoleID = value;
					_RoleIDChanged = true;

					// Same stamp reset and cache clearing as UserID, applied to the Role link.
					_RoleUpdatedTime = DateTime.MinValue;
					if (value == 0) {
						_Role = null;
					}
					OnPropertyChanged("RoleID");
				}

			}
		}
		/// <summary>
		/// Returns true if RoleID changed
		/// </summary>
		public bool RoleIDChanged()
		{
			return _RoleIDChanged;
		}

		/// <summary>
		/// Navigation property for ForeignKey fk_NetAddressFilterRole. Child items: fk_NetAddressFilterRole_1.
		/// </summary>
		[ForeignKey("RoleID", typeof(Role))]
		public Role Role {
			get {
				DateTime entityChangedTime = _RoleUpdatedTime;
				// Same reload rule as User: a DataStore is attached, RoleID is positive and
				// CheckEntityChangedTime returns true.
				if (((DataStore != null) && ((_RoleID > 0) && this.CheckEntityChangedTime<Role>(ref entityChangedTime)))) {
					_Role = DataStore.FindEntityByID<Role>(_RoleID);
					_RoleUpdatedTime = entityChangedTime;
				}
				return _Role;
			}
			set {
				_Role = value;
				RoleID = ((value == null) ? 0 : value.ID);
			}
		}

		/// <summary>
		/// HostTypeID
		/// </summary>
		[DataColumn(ColIndex = 3, SqlDataType = SqlDbType.Int, AllowNull = true, ForeignType = typeof(HostType), OnUpdate = RelationActions.NoAction, OnDelete = RelationActions.Cascade)]
		public int HostTypeID {
			get { return _HostTypeID; }
			set {
				if (!this.IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_HostTypeID != value) {
					if (this.IsTrackingFieldChanges) {
						this.TrackFieldValueChange("HostTypeID", _HostTypeID, value);
					}
					EntityChanged = true;
					_HostTypeID = value;
					_HostTypeIDChanged = true;

					// Same stamp reset and cache clearing as UserID, applied to the HostType link.
					_HostTypeUpdatedTime = DateTime.MinValue;
					if (value == 0) {
						_HostType = null;
					}
					OnPropertyChanged("HostTypeID");
				}

			}
		}
		/// <summary>
		/// Returns true if HostTypeID changed
		/// </summary>
		public bool HostTypeIDChanged()
		{
			return _HostTypeIDChanged;
		}

		/// <summary>
		/// Navigation property for ForeignKey fk_NetAddressFilterHostType. Child items: fk_NetAddressFilterHostType_1.
		/// </summary>
		[ForeignKey("HostTypeID", typeof(HostType))]
		public HostType HostType {
			get {
				DateTime entityChangedTime = _HostTypeUpdatedTime;
				// Same reload rule as User, keyed by HostTypeID and its own stamp.
				if (((DataStore != null) && ((_HostTypeID > 0) && this.CheckEntityChangedTime<HostType>(ref entityChangedTime)))) {
					_HostType = DataStore.FindEntityByID<HostType>(_HostTypeID);
					_HostTypeUpdatedTime = entityChangedTime;
				}
				return _HostType;
			}
			set {
				_HostType = value;
				HostTypeID = ((value == null) ? 0 : value.ID);
			}
		}

		/// <summary>
		/// BeginAddress
		/// </summary>
		[DataColumn(ColIndex = 4, SqlDataType = SqlDbType.VarChar, AllowNull = false, FieldLength = 50)]
		public string BeginAddress {
			get { return _BeginAddress; }
			set {
				if (!this.IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				// String inequality is ordinal, so a difference only in letter case or in
				// surrounding spaces still counts as a change.
				if (_BeginAddress != value) {
					if (this.IsTrackingFieldChanges) {
						this.TrackFieldValueChange("BeginAddress", _BeginAddress, value);
					}
					EntityChanged = true;
					_BeginAddress = value;
					_BeginAddressChanged = true;
					OnPropertyChanged("BeginAddress");
				}

			}
		}
		/// <summary>
		/// Returns true if BeginAddress changed
		/// </summary>
		public bool BeginAddressChanged()
		{
			return _BeginAddressChanged;
		}

		/// <summary>
		/// EndAddress
		/// </summary>
		[DataColumn(ColIndex = 5, SqlDataType = SqlDbType.VarChar, AllowNull = true, FieldLength = 50)]
		public string EndAddress {
			get { return _EndAddress; }
			set {
				if (!this.IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				// An empty or unparseable EndAddress is accepted here; Contain then treats the
				// range as BeginAddress alone.
				if (_EndAddress != value) {
					if (this.IsTrackingFieldChanges) {
						this.TrackFieldValueChange("EndAddress", _EndAddress, value);
					}
					EntityChanged = true;
					_EndAddress = value;
					_EndAddressChanged = true;
					OnPropertyChanged("EndAddress");
				}

			}
		}
		/// <summary>
		/// Returns true if EndAddress changed
		/// </summary>
		public bool EndAddressChanged()
		{
			return _EndAddressChanged;
		}

		/// <summary>
		/// FilterMethod
		/// </summary>
		[DataColumn(ColIndex = 6, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public FilterMethodType FilterMethod {
			get { return _FilterMethod; }
			set {
				if (!this.IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_FilterMethod != value) {
					if (this.IsTrackingFieldChanges) {
						this.TrackFieldValueChange("FilterMethod", _FilterMethod, value);
					}
					EntityChanged = true;
					_FilterMethod = value;
					_FilterMethodChanged = true;
					OnPropertyChanged("FilterMethod");
				}

			}
		}
		/// <summary>
		/// Returns true if FilterMethod changed
		/// </summary>
		public bool FilterMethodChanged()
		{
			return _FilterMethodChanged;
		}

		/// <summary>
		/// Order
		/// </summary>
		[DataColumn(ColIndex = 7, SqlDataType = SqlDbType.Int, AllowNull = true)]
		public int Order {
			get { return _Order; }
			set {
				if (!this.IsEditable) {
					throw new InvalidOperationException("Can't edit item.");
				}
				if (_Order != value) {
					if (this.IsTrackingFieldChanges) {
						this.TrackFieldValueChange("Order", _Order, value);
					}
					EntityChanged = true;
					_Order = value;
					_OrderChanged = true;
					OnPropertyChanged("Order");
				}

			}
		}
		/// <summary>
		/// Returns true if Order changed
		/// </summary>
		public bool OrderChanged()
		{
			return _OrderChanged;
		}

		public override bool AreFieldsEqual(object obj, bool includeCustomFields)
		{
			// All eight mapped columns are compared, including the primary key, so two filters
			// with identical ranges but different IDs are unequal. Custom fields join the test
			// only when includeCustomFields is true, and a null argument or one of another type
			// gives false.
			NetAddressFilter item = (obj as NetAddressFilter);
			if (item != null) {
				return ((NetAddressFilterID == item.NetAddressFilterID) && (UserID == item.UserID) && 
				(RoleID == item.RoleID) && (HostTypeID == item.HostTypeID) && 
				(BeginAddress == item.BeginAddress) && (EndAddress == item.EndAddress) && 
				(FilterMethod == item.FilterMethod) && (Order == item.Order) && 
				((includeCustomFields == false) || AreCustomFieldsEqual(obj)));
			} else {
				return false;
			}
		}

		public void SetRelatedEntityID(TeldaliaBase entity)
		{
			// Links the filter to either a Role or a User, and assigning one zeroes the other,
			// which through its setter also drops the other cached entity. A null entity or any
			// other entity type leaves the filter unchanged. Both assignments go through the
			// property setters, so IsEditable must be true.
			if (entity == null) {
				return;
			}
			switch (entity.EntityType) {
				case EntityType.Role:
					RoleID = entity.ID;
					UserID = 0;
					break;
				case EntityType.User:
					UserID = entity.ID;
					RoleID = 0;
					break;
			}
		}

		/// <summary>
		/// 添加一个重载CompareAddress方法,
		/// 使用string型参数，内部使用IPAddress做比较。
		/// 注意：如果传入的地址格式有问题时，将直接使用IPAddress.None代替
		/// </summary>
		/// <param name="comp1">第一个比较的IP地址</param>
		/// <param name="comp2">第二个比较的IP地址</param>
		/// <returns>
		/// 0 : 指定的两个IP地址相等。
		/// -1 : IPAddress1 大于 IPAddress2.
		/// 1 : IPAddress1 小于 IPAddress2。
		/// </returns>
		public static int CompareAddress(string comp1, string comp2)
		{
			// A null, empty or unparseable string is replaced by the IPAddress.None instance
			// itself, which the overload below recognizes and ranks below every parsed address.
			IPAddress address1 = IPAddress.None;
			IPAddress address2 = IPAddress.None;
			if (string.IsNullOrEmpty(comp1) || !IPAddress.TryParse(comp1, out address1)) {
				address1 = IPAddress.None;
			}

			if (string.IsNullOrEmpty(comp2) || !IPAddress.TryParse(comp2, out address2)) {
				address2 = IPAddress.None;
			}

			return CompareAddress(address1, address2);
		}
		/// <summary>
		/// 标准的使用内部IP对象对参数IPAddress的两个实例进行比较的方法。
		/// 模仿IPAddress类构造方法，当IP地址字符串不正确时，其内部使用IPAddress.None替代。
		/// </summary>
		/// <param name="comp1">第一个比较的IP地址</param>
		/// <param name="comp2">第二个比较的IP地址</param>
		/// <returns>
		/// 0 : 指定的两个IP地址相等。
		/// -1 : IPAddress1 大于 IPAddress2.
		/// 1 : IPAddress1 小于 IPAddress2。
		/// </returns>
		public static int CompareAddress(IPAddress comp1, IPAddress comp2) {
			// IPAddress does not overload ==, so these tests compare references: they match only
			// the IPAddress.None instance used as the fallback, not a parsed address that holds
			// the same value.
			if (comp1 == IPAddress.None) {
				if (comp2 == IPAddress.None) {
					return 0;
				}

				//comp2比较大。
				return 1;
			}

			if (comp2 == IPAddress.None) {
				return -1;
			}

			//准确的比较，如果IP地址相同，直接返回0
			if (comp1.Equals(comp2)) {
				return 0;
			}

			//地址族不同时统一转换为IPv6形式再比较
			if (comp1.AddressFamily != comp2.AddressFamily) {
				comp1 = comp1.MapToIPv6();
				comp2 = comp2.MapToIPv6();
			}

			//从高位到低位逐字节比较两个IP大小
			byte[] bytes1 = comp1.GetAddressBytes();
			byte[] bytes2 = comp2.GetAddressBytes();

			// A longer byte array ranks as the greater address.
			if (bytes1.Length != bytes2.Length) {
				return bytes1.Length > bytes2.Length ? -1 : 1;
			}

			// Example: two IPv4 addresses with equal first three bytes and last bytes 1 and 5
			// first differ at index 3; since 1 < 5, the result is 1, which means comp1 is the
			// smaller address.
			for (int i = 0; i < bytes1.Length; i++) {
				if (bytes1[i] != bytes2[i]) {
					return bytes1[i] > bytes2[i] ? -1 : 1;
				}
			}

			return 0;
		}

		public bool Contain(string address)
		{
			IPAddress ipAddress = IPAddress.None;
			// An empty or unparseable string is never contained, whereas CompareAddress maps the
			// same kind of input to IPAddress.None.
			if (string.IsNullOrEmpty(address) || !IPAddress.TryParse(address, out ipAddress)) {
				return false;
			}
			return Contain(ipAddress);
		}

		/// <summary>
		/// 判断指定的IP地址段是否包含指定的IP地址
		/// </summary>
		/// <param name="address">指定的IP地址</param>
		/// <returns>如果包含返回true，否则返回false。</returns>
		public bool Contain(IPAddress address)
		{

			IPAddress beginAddress = IPAddress.None;
			IPAddress endAddress = IPAddress.None;

			// This is a reference test as well, so only the IPAddress.None instance itself is
			// rejected here.
			if (address == IPAddress.None) {
				return false;
			}

			// Without a usable BeginAddress the filter matches nothing, while a missing or invalid
			// EndAddress shrinks the range to BeginAddress alone, so only that exact address
			// matches.
			if (string.IsNullOrEmpty(BeginAddress) || !IPAddress.TryParse(BeginAddress, out beginAddress)) {
				return false;
			}

			if (string.IsNullOrEmpty(EndAddress) || !IPAddress.TryParse(EndAddress, out endAddress)) {
				endAddress = beginAddress;
			}

			//小于起始地址，直接返回
			if (CompareAddress(beginAddress, address) < 0) {
				return false;
			}

			//大于结束地址，直接返回
			if (CompareAddress(endAddress, address) > 0) {
				return false;
			}

			return true;
		}
	}
}
