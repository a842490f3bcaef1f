/*
 * Maps one row of the Permissions table to an entity with change tracking, binary serialization
 * and lazily refreshed related lists. Rows come in through LoadFromDataReader or the field
 * constructor, and objects cross a serialization boundary through GetObjectData and the
 * SerializationInfo constructor. Edits go through property setters that check IsEditable, record
 * the old value, set EntityChanged and a per-field flag and raise PropertyChanged.
 * ResetChangeFlags clears those flags after a load or save. The related-list getters query the
 * data store by PermissionID only when a refresh check reports newer data. Most of these paths
 * also call a hook in the custom part of the class.
 */
namespace Teldalia.Common.Entities {
    
    
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.Serialization;
    using Teldalia.Common.Data;
    using Teldalia.Common.Exceptions;
    using Teldalia.Common.Generic;
    
    
    /// <summary>
    /// Permission
    /// </summary>
    [Serializable()]
    [TableName("Permissions")]
    public partial class Permission : TeldaliaBase, INotifyPropertyChanged, ISerializable {
        
        public const string TypeName = "Permission";
		/// <summary>
		/// Same length as FieldLength=30 declared on the Name column.
		/// </summary>
		public const int MaxLengthName = 30;
        
        private int _PermissionID;
        
        /// <summary>
        /// Each XChanged flag below is set by its property setter, cleared by _ResetChangeFlags and
        /// read through the matching XChanged() method.
        /// </summary>
        private bool _PermissionIDChanged;
        
        private bool _NameChanged;
        
        /// <summary>
        /// A null resource id, whether from the constructor or from DBNull in the reader, is stored
        /// here as 0.
        /// </summary>
        private int _DisplayNameResID;
        
        private bool _DisplayNameResIDChanged;
        
        private int _DescriptionResID;
        
        private bool _DescriptionResIDChanged;
        
        private PermissionStyle _PermissionStyle;
        
        private bool _PermissionStyleChanged;
        
        private PermissionTypeEnum _PermissionType;
        
        private bool _PermissionTypeChanged;
        
        private int _DefaultPrivLevel;
        
        private bool _DefaultPrivLevelChanged;
        
        private bool _IsListPermissionChanged;
        
        private bool _IsEditableByDefault;
        
        private bool _IsEditableByDefaultChanged;
        
        public override EntityType EntityType {
            get {
                return EntityType.Permission;
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Permission"/> class.
        /// </summary>
        public Permission() {
            this.CustomConstructor();
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Permission"/> class.
        /// </summary>
        public Permission(int __PermissionID, string __Name, Nullable<int> __DisplayNameResID, Nullable<int> __DescriptionResID, PermissionStyle __PermissionStyle, PermissionTypeEnum __PermissionType, int __DefaultPrivLevel, bool __IsListPermission, bool __IsEditableByDefault) {
            // The hook runs first, so the assignments below overwrite anything it sets; the fields
            // are written directly, so no change flag or EntityChanged is raised.
            this.CustomConstructor();
            this._PermissionID = __PermissionID;
            this._Name = __Name;
            // GetValueOrDefault turns a null id into 0, the same value LoadFromDataReader uses for
            // DBNull.
            this._DisplayNameResID = __DisplayNameResID.GetValueOrDefault();
            this._DescriptionResID = __DescriptionResID.GetValueOrDefault();
            this._PermissionStyle = __PermissionStyle;
            this._PermissionType = __PermissionType;
            this._DefaultPrivLevel = __DefaultPrivLevel;
            this._IsListPermission = __IsListPermission;
            this._IsEditableByDefault = __IsEditableByDefault;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="Permission"/> class.
        /// </summary>
        public Permission(SerializationInfo info, StreamingContext context) {
            // Copies every entry into a dictionary so each field can be looked up by name in any
            // order; keys that GetObjectData left out because they held default values are simply
            // absent.
            System.Collections.Generic.Dictionary<string, object> members = new System.Collections.Generic.Dictionary<string, object>();
            SerializationInfoEnumerator enumerator = info.GetEnumerator();
            while (enumerator.MoveNext()) {
                SerializationEntry entry = enumerator.Current;
                members[entry.Name] = entry.Value;
            }
            // Each field sits in its own try, so a value that fails to convert is skipped and
            // leaves that field at its initial value while the rest are still restored.
            try {
                if (members.ContainsKey("PermissionID")) {
                    this._PermissionID = ((int)(Convert.ChangeType(members["PermissionID"], typeof(int))));
                }
            }
            catch {
            }
            try {
                if (members.ContainsKey("Name")) {
                    this._Name = ((string)(Convert.ChangeType(members["Name"], typeof(string))));
                }
            }
            catch {
            }
            try {
                if (members.ContainsKey("DisplayNameResID")) {
                    this._DisplayNameResID = ((int)(Convert.ChangeType(members["DisplayNameResID"], typeof(int))));
                }
            }
            catch {
            }
            try {
                if (members.ContainsKey("DescriptionResID")) {
                    this._DescriptionResID = ((int)(Convert.ChangeType(members["DescriptionResID"], typeof(int))));
                }
            }
            catch {
            }
            try {
                if (members.ContainsKey("PermissionStyle")) {
                    this._PermissionStyle = ((PermissionStyle)(Convert.ChangeType(members["PermissionStyle"], typeof(PermissionStyle))));
                }
            }
            catch {
            }
            try {
                if (members.ContainsKey("PermissionType")) {
                    this._PermissionType = ((PermissionTypeEnum)(Convert.ChangeType(members["PermissionType"], typeof(PermissionTypeEnum))));
                }
            }
            catch {
            }
            try {
                if (members.ContainsKey("DefaultPrivLevel")) {
                    this._DefaultPrivLevel = ((int)(Convert.ChangeType(members["DefaultPrivLevel"], typeof(int))));
                }
            }
            catch {
            }
            try {
                // The key is only present when the value was false; when it is absent the field
                // keeps its initial value of true.
                if (members.ContainsKey("IsListPermission")) {
                    this._IsListPermission = ((bool)(Convert.ChangeType(members["IsListPermission"], typeof(bool))));
                }
            }
            catch {
            }
            try {
                if (members.ContainsKey("IsEditableByDefault")) {
                    this._IsEditableByDefault = ((bool)(Convert.ChangeType(members["IsEditableByDefault"], typeof(bool))));
                }
            }
            catch {
            }
            // Read without a key check; GetObjectData always writes this entry, so it is present
            // in data produced by that method.
            bool entityChanged = ((bool)(Convert.ChangeType(members["EntityChanged"], typeof(bool))));
            // Custom data is restored before ResetChangeFlags runs, so the reset clears any flags
            // the hook might set as well.
            this.RestoreCustomObjectData(members);
            // Change flags are cleared after the fields are restored, so restored values do not
            // count as edits; the saved EntityChanged is then put back.
            this.ResetChangeFlags();
            this.EntityChanged = entityChanged;
        }
        
        /// <summary>
        /// Called by the system when serializing this object.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Each field is written only when it differs from its default, and the deserializing
            // constructor supplies that default by leaving the field untouched. For example, a
            // permission with ID 7, name "X" and everything else at its default writes just
            // PermissionID, Name and EntityChanged.
            if (this._PermissionID != 0) {
                info.AddValue("PermissionID", this._PermissionID);
            }
            if (this._Name != System.String.Empty) {
                info.AddValue("Name", this._Name);
            }
            if (this._DisplayNameResID != 0) {
                info.AddValue("DisplayNameResID", this._DisplayNameResID);
            }
            if (this._DescriptionResID != 0) {
                info.AddValue("DescriptionResID", this._DescriptionResID);
            }
            if ((this._PermissionStyle != 0)) {
                info.AddValue("PermissionStyle", this._PermissionStyle);
            }
            if ((this._PermissionType != 0)) {
                info.AddValue("PermissionType", this._PermissionType);
            }
            if (this._DefaultPrivLevel != 0) {
                info.AddValue("DefaultPrivLevel", this._DefaultPrivLevel);
            }
            // IsListPermission defaults to true, so only false is written.
            if ((this._IsListPermission == false)) {
                info.AddValue("IsListPermission", this._IsListPermission);
            }
            // IsEditableByDefault defaults to false, so only true is written.
            if ((this._IsEditableByDefault == true)) {
                info.AddValue("IsEditableByDefault", this._IsEditableByDefault);
            }
            // Always written, whatever its value; the change flags themselves are not serialized.
            info.AddValue("EntityChanged", this.EntityChanged);
            this.GetCustomObjectData(info, context);
        }
        
        /// <summary>
        /// Loads the object's field data using an IDataReader.
        /// </summary>
        public override void LoadFromDataReader(IDataReader dr) {
            // Each column is read in its own try, so a missing column or a value of the wrong type
            // leaves that field as it was and the other columns still load. Change flags are not
            // reset here.
            try {
                this._PermissionID = ((int)(dr["PermissionID"]));
            }
            catch {
            }
            try {
                this._Name = ((string)(dr["Name"]));
            }
            catch {
            }
            try {
                // DBNull becomes 0, the same value a null id gets in the field constructor.
                this._DisplayNameResID = ((dr["DisplayNameResID"] == System.DBNull.Value) ? 0 : ((int)(dr["DisplayNameResID"])));
            }
            catch {
            }
            try {
                this._DescriptionResID = ((dr["DescriptionResID"] == System.DBNull.Value) ? 0 : ((int)(dr["DescriptionResID"])));
            }
            catch {
            }
            try {
                this._PermissionStyle = ((PermissionStyle)(dr["PermissionStyle"]));
            }
            catch {
            }
            try {
                this._PermissionType = ((PermissionTypeEnum)(dr["PermissionType"]));
            }
            catch {
            }
            try {
                this._DefaultPrivLevel = ((int)(dr["DefaultPrivLevel"]));
            }
            catch {
            }
            try {
                // DBNull gives false here, not the field's initial true; Convert.ToBoolean accepts
                // a bool or a numeric bit value.
                this._IsListPermission = ((dr["IsListPermission"] != System.DBNull.Value) && Convert.ToBoolean(dr["IsListPermission"]));
            }
            catch {
            }
            try {
                this._IsEditableByDefault = ((dr["IsEditableByDefault"] != System.DBNull.Value) && Convert.ToBoolean(dr["IsEditableByDefault"]));
            }
            catch {
            }
            // The custom hook runs after all columns are loaded.
            this.CustomLoadFromReader();
        }
        
        /// <summary>
        /// Resets the 'related refresh time' fields for this object.
        /// </summary>
        public override void ResetRelatedRefreshTimes() {
            // The custom hook has no body, so the *UpdatedTime fields keep their values after this
            // call.
            this.ResetCustomRelatedRefreshTimes();
        }
        
        public override int ID {
            get {
                return _PermissionID;
            }
            // Accepts a value only while the current ID is zero or negative. For example, a new
            // entity with ID 0 can be set to 42, which calls OnIdChanged(42); setting it to 43
            // after that throws. This path skips IsEditable, field tracking and the
            // PermissionIDChanged flag.
            set {
                if ((_PermissionID <= 0)) {
                    _PermissionID = value;
                    this.OnIdChanged(value);
                    return;
                }
                throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, "Permission", "attempt to change ID value");
            }
        }
        
        /// <summary>
        /// Returns a copy of this instance.
        /// </summary>
        public Permission Clone() {
            return ((Permission)(base.Clone()));
        }
        
        /// <summary>
        /// Resets the change tracking fields for this object.
        /// </summary>
        public override void ResetChangeFlags() {
            // The fields in this file are reset first, then the custom hook runs.
            this._ResetChangeFlags();
            this.ResetCustomChangeFlags();
        }
        
        private void _ResetChangeFlags() {
            // EntityChanged is cleared together with every per-field flag, so after this call the
            // entity reports no edits.
            this.EntityChanged = false;
            this._PermissionIDChanged = false;
            this._NameChanged = false;
            this._DisplayNameResIDChanged = false;
            this._DescriptionResIDChanged = false;
            this._PermissionStyleChanged = false;
            this._PermissionTypeChanged = false;
            this._DefaultPrivLevelChanged = false;
            this._IsListPermissionChanged = false;
            this._IsEditableByDefaultChanged = false;
        }
        
        /// <summary>
        /// Gets or sets the PermissionID field.
        /// </summary>
        [DataColumn(ColIndex=0, SqlDataType=SqlDbType.Int, AllowNull=false, IsPrimaryKey=true)]
        public int PermissionID {
            get {
                return this._PermissionID;
            }
            set {
                // The editability check comes before any comparison, so a non-editable entity
                // throws even when the value would not change.
                if ((this.IsEditable == false)) {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                // Assigning the current value does nothing: no tracking, no flag and no
                // PropertyChanged event.
                if ((this._PermissionID != value)) {
                    if (this.IsTrackingFieldChanges) {
                        // Called before the assignment so the old value can still be read from the
                        // field.
                        this.TrackFieldValueChange("PermissionID", this._PermissionID, value);
                    }
                    // EntityChanged is set before the field so that anything it triggers runs
                    // while the old value is still stored; PropertyChanged is raised last, after
                    // the new value and flag are in place. Every setter below follows the same
                    // order.
                    this.EntityChanged = true;
                    this._PermissionID = value;
                    this._PermissionIDChanged = true;
                    this.OnPropertyChanged("PermissionID");
                }
            }
        }
        
        /// <summary>
        /// Returns true if the PermissionID field has changed since 
        /// the last load/save.
        /// </summary>
        public bool PermissionIDChanged() {
            return this._PermissionIDChanged;
        }
        
        /// <summary>
        /// Gets or sets the Name field.
        /// </summary>
        [DataColumn(ColIndex=1, SqlDataType=SqlDbType.NVarChar, AllowNull=false, FieldLength=30)]
        public string Name {
            get {
                return this._Name;
            }
            set {
                if ((this.IsEditable == false)) {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                // String != compares by value, so assigning an equal string from another instance
                // is not counted as a change.
                if ((this._Name != value)) {
                    if (this.IsTrackingFieldChanges) {
                        this.TrackFieldValueChange("Name", this._Name, value);
                    }
                    this.EntityChanged = true;
                    this._Name = value;
                    this._NameChanged = true;
                    this.OnPropertyChanged("Name");
                }
            }
        }
        
        /// <summary>
        /// Returns true if the Name field has changed since 
        /// the last load/save.
        /// </summary>
        public bool NameChanged() {
            return this._NameChanged;
        }
        
        /// <summary>
        /// Gets or sets the DisplayNameResID field.
        /// </summary>
        [DataColumn(ColIndex=2, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int DisplayNameResID {
            get {
                return this._DisplayNameResID;
            }
            set {
                if ((this.IsEditable == false)) {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((this._DisplayNameResID != value)) {
                    if (this.IsTrackingFieldChanges) {
                        this.TrackFieldValueChange("DisplayNameResID", this._DisplayNameResID, value);
                    }
                    this.EntityChanged = true;
                    this._DisplayNameResID = value;
                    // Clearing the cached text makes the next DisplayName read fetch the text for
                    // the new id.
                    this._DisplayName = string.Empty;
                    this._DisplayNameResIDChanged = true;
                    this.OnPropertyChanged("DisplayNameResID");
                }
            }
        }
        
        /// <summary>
        /// Returns true if the DisplayNameResID field has changed since 
        /// the last load/save.
        /// </summary>
        public bool DisplayNameResIDChanged() {
            return this._DisplayNameResIDChanged;
        }
		
		[LocalizedResource()]
		public string DisplayName {
			get {
				// The text is loaded on first read and cached until DisplayNameResID changes; an
				// empty result is fetched again on every read.
				if (this._DisplayName == string.Empty) {
                    // Looks the text up through the entity's DataStore using the stored id, which
                    // may be 0 when none was set.
                    this._DisplayName = Utilities.GetLocalizedResourceText(this.DataStore, this._DisplayNameResID);
				}
				return this._DisplayName;
			}
        }
        
        /// <summary>
        /// Gets or sets the DescriptionResID field.
        /// </summary>
        [DataColumn(ColIndex=3, SqlDataType=SqlDbType.Int, AllowNull=true)]
        public int DescriptionResID {
            get {
                return this._DescriptionResID;
            }
            set {
                if ((this.IsEditable == false)) {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((this._DescriptionResID != value)) {
                    if (this.IsTrackingFieldChanges) {
                        this.TrackFieldValueChange("DescriptionResID", this._DescriptionResID, value);
                    }
                    this.EntityChanged = true;
                    this._DescriptionResID = value;
                    // Clears the cached Description in the same way, so it is fetched again for
                    // the new id.
                    this._Description = string.Empty;
                    this._DescriptionResIDChanged = true;
                    this.OnPropertyChanged("DescriptionResID");
                }
            }
        }
        
        /// <summary>
        /// Returns true if the DescriptionResID field has changed since 
        /// the last load/save.
        /// </summary>
        public bool DescriptionResIDChanged() {
            return this._DescriptionResIDChanged;
        }
		
		[LocalizedResource()]
		public string Description {
			get {
				// Cached in the same way as DisplayName, until DescriptionResID changes.
				if (this._Description == string.Empty) {
                    this._Description = Utilities.GetLocalizedResourceText(this.DataStore, this._DescriptionResID);
				}
				return this._Description;
			}
        }
        
        /// <summary>
        /// Gets or sets the PermissionStyle field.
        /// </summary>
        [DataColumn(ColIndex=4, SqlDataType=SqlDbType.Int, AllowNull=false)]
        [DefaultValue(typeof(PermissionStyle), "0")]
        public PermissionStyle PermissionStyle {
            get {
                return this._PermissionStyle;
            }
            set {
                if ((this.IsEditable == false)) {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((this._PermissionStyle != value)) {
                    if (this.IsTrackingFieldChanges) {
                        this.TrackFieldValueChange("PermissionStyle", this._PermissionStyle, value);
                    }
                    this.EntityChanged = true;
                    this._PermissionStyle = value;
                    this._PermissionStyleChanged = true;
                    this.OnPropertyChanged("PermissionStyle");
                }
            }
        }
        
        /// <summary>
        /// Returns true if the PermissionStyle field has changed since 
        /// the last load/save.
        /// </summary>
        public bool PermissionStyleChanged() {
            return this._PermissionStyleChanged;
        }
        
        /// <summary>
        /// Gets or sets the PermissionType field.
        /// </summary>
        [DataColumn(ColIndex=5, SqlDataType=SqlDbType.Int, AllowNull=false)]
        [DefaultValue(typeof(PermissionTypeEnum), "0")]
        public PermissionTypeEnum PermissionType {
            get {
                return this._PermissionType;
            }
            set {
                if ((this.IsEditable == false)) {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((this._PermissionType != value)) {
                    if (this.IsTrackingFieldChanges) {
                        this.TrackFieldValueChange("PermissionType", this._PermissionType, value);
                    }
                    this.EntityChanged = true;
                    this._PermissionType = value;
                    this._PermissionTypeChanged = true;
                    this.OnPropertyChanged("PermissionType");
                }
            }
        }
        
        /// <summary>
        /// Returns true if the PermissionType field has changed since 
        /// the last load/save.
        /// </summary>
        public bool PermissionTypeChanged() {
            return this._PermissionTypeChanged;
        }
        
        /// <summary>
        /// Gets or sets the DefaultPrivLevel field.
        /// </summary>
        [DataColumn(ColIndex=6, SqlDataType=SqlDbType.Int, AllowNull=false)]
        [DefaultValue(typeof(int), "0")]
        public int DefaultPrivLevel {
            get {
                return this._DefaultPrivLevel;
            }
            set {
                if ((this.IsEditable == false)) {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((this._DefaultPrivLevel != value)) {
                    if (this.IsTrackingFieldChanges) {
                        this.TrackFieldValueChange("DefaultPrivLevel", this._DefaultPrivLevel, value);
                    }
                    this.EntityChanged = true;
                    this._DefaultPrivLevel = value;
                    this._DefaultPrivLevelChanged = true;
                    this.OnPropertyChanged("DefaultPrivLevel");
                }
            }
        }
        
        /// <summary>
        /// Returns true if the DefaultPrivLevel field has changed since 
        /// the last load/save.
        /// </summary>
        public bool DefaultPrivLevelChanged() {
            return this._DefaultPrivLevelChanged;
        }
        
        /// <summary>
        /// Gets or sets the IsListPermission field.
        /// </summary>
        [DataColumn(ColIndex=7, SqlDataType=SqlDbType.Bit, AllowNull=false)]
        [DefaultValue(typeof(bool), "true")]
        public bool IsListPermission {
            get {
                return this._IsListPermission;
            }
            set {
                if ((this.IsEditable == false)) {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((this._IsListPermission != value)) {
                    if (this.IsTrackingFieldChanges) {
                        this.TrackFieldValueChange("IsListPermission", this._IsListPermission, value);
                    }
                    this.EntityChanged = true;
                    this._IsListPermission = value;
                    this._IsListPermissionChanged = true;
                    this.OnPropertyChanged("IsListPermission");
                }
            }
        }
        
        /// <summary>
        /// Returns true if the IsListPermission field has changed since 
        /// the last load/save.
        /// </summary>
        public bool IsListPermissionChanged() {
            return this._IsListPermissionChanged;
        }
        
        /// <summary>
        /// Gets or sets the IsEditableByDefault field.
        /// </summary>
        [DataColumn(ColIndex=8, SqlDataType=SqlDbType.Bit, AllowNull=false)]
        [DefaultValue(typeof(bool), "false")]
        public bool IsEditableByDefault {
            get {
                return this._IsEditableByDefault;
            }
            set {
                if ((this.IsEditable == false)) {
                    throw new System.InvalidOperationException("Can\'t edit item.");
                }
                if ((this._IsEditableByDefault != value)) {
                    if (this.IsTrackingFieldChanges) {
                        this.TrackFieldValueChange("IsEditableByDefault", this._IsEditableByDefault, value);
                    }
                    this.EntityChanged = true;
                    this._IsEditableByDefault = value;
                    this._IsEditableByDefaultChanged = true;
                    this.OnPropertyChanged("IsEditableByDefault");
                }
            }
        }
        
        /// <summary>
        /// Returns true if the IsEditableByDefault field has changed since 
        /// the last load/save.
        /// </summary>
        public bool IsEditableByDefaultChanged() {
            return this._IsEditableByDefaultChanged;
        }
        
		/// <summary>
		/// Gets or sets the related list of DevicePermission items.
		/// </summary>
		[ForeignKey("PermissionID", typeof(DevicePermission))]
        public SortedBindingList<DevicePermission> DevicePermissions {
            get {
                // The stored time is copied into a local and passed by ref, so it is only kept
                // when the list is actually reloaded.
                DateTime lastUpdate = _DevicePermissionsUpdatedTime;
                // Without a DataStore, or for an entity with no positive ID (not yet saved), the
                // cached list is returned unchanged; at first that is the empty list from the
                // field initializer.
                if (this.DataStore != null && _PermissionID > 0 && CheckEntityChangedTime<DevicePermission>(ref lastUpdate)) {
                    // Reloads by filtering the data store's full DevicePermission list on
                    // PermissionID, then records the time the check returned.
                    _DevicePermissions = this.DataStore.GetEntityList<DevicePermission>().Filter(EntityField.DevicePermission_PermissionID, this._PermissionID);
                    _DevicePermissionsUpdatedTime = lastUpdate;
                }
                return _DevicePermissions;
            }
            set {
                // Replaces the cached list without changing the refresh time, so a later read can
                // swap it out again when the refresh check reports newer data.
                _DevicePermissions = value;
            }
        }
        
		/// <summary>
		/// Gets or sets the related list of MacroPermission items.
		/// </summary>
		[ForeignKey("PermissionID", typeof(MacroPermission))]
        public SortedBindingList<MacroPermission> MacroPermissions {
            get {
                DateTime lastUpdate = _MacroPermissionsUpdatedTime;
                // Same refresh rule as DevicePermissions, applied to MacroPermission rows.
                if (this.DataStore != null && _PermissionID > 0 && CheckEntityChangedTime<MacroPermission>(ref lastUpdate)) {
                    _MacroPermissions = this.DataStore.GetEntityList<MacroPermission>().Filter(EntityField.MacroPermission_PermissionID, this._PermissionID);
                    _MacroPermissionsUpdatedTime = lastUpdate;
                }
                return _MacroPermissions;
            }
            set {
                _MacroPermissions = value;
            }
        }
        
		/// <summary>
		/// Gets or sets the related list of SitePermission items.
		/// </summary>
		[ForeignKey("PermissionID", typeof(SitePermission))]
        public SortedBindingList<SitePermission> SitePermissions {
            get {
                DateTime lastUpdate = _SitePermissionsUpdatedTime;
                // Same refresh rule as DevicePermissions, applied to SitePermission rows.
                if (this.DataStore != null && _PermissionID > 0 && CheckEntityChangedTime<SitePermission>(ref lastUpdate)) {
                    _SitePermissions = this.DataStore.GetEntityList<SitePermission>().Filter(EntityField.SitePermission_PermissionID, this._PermissionID);
                    _SitePermissionsUpdatedTime = lastUpdate;
                }
                return _SitePermissions;
            }
            set {
                _SitePermissions = value;
            }
        }
        
		/// <summary>
		/// Gets or sets the related list of SystemPermission items.
		/// </summary>
		[ForeignKey("PermissionID", typeof(SystemPermission))]
        public SortedBindingList<SystemPermission> SystemPermissions {
            get {
                DateTime lastUpdate = _SystemPermissionsUpdatedTime;
                // Same refresh rule as DevicePermissions, applied to SystemPermission rows.
                if (this.DataStore != null && _PermissionID > 0 && CheckEntityChangedTime<SystemPermission>(ref lastUpdate)) {
                    _SystemPermissions = this.DataStore.GetEntityList<SystemPermission>().Filter(EntityField.SystemPermission_PermissionID, this._PermissionID);
                    _SystemPermissionsUpdatedTime = lastUpdate;
                }
                return _SystemPermissions;
            }
            set {
                _SystemPermissions = value;
            }
        }
        
		/// <summary>
		/// Gets or sets the related list of ViewLayoutPermission items.
		/// </summary>
		[ForeignKey("PermissionID", typeof(ViewLayoutPermission))]
        public SortedBindingList<ViewLayoutPermission> ViewLayoutPermissions {
            get {
                DateTime lastUpdate = _ViewLayoutPermissionsUpdatedTime;
                // Same refresh rule as DevicePermissions, applied to ViewLayoutPermission rows.
                if (this.DataStore != null && _PermissionID > 0 && CheckEntityChangedTime<ViewLayoutPermission>(ref lastUpdate)) {
                    _ViewLayoutPermissions = this.DataStore.GetEntityList<ViewLayoutPermission>().Filter(EntityField.ViewLayoutPermission_PermissionID, this._PermissionID);
                    _ViewLayoutPermissionsUpdatedTime = lastUpdate;
                }
                return _ViewLayoutPermissions;
            }
            set {
                _ViewLayoutPermissions = value;
            }
        }

        /// <summary>
        /// Compares the nine column values through their properties and returns false at the first
        /// difference, or when obj is null or not a Permission. Cached texts, related lists and
        /// change flags are not compared.
        /// </summary>
        public override bool AreFieldsEqual(object obj, bool includeCustomFields)
        {
            Permission tObj = (obj as Permission);
            if (tObj != null)
            {
                            if (this.PermissionID != tObj.PermissionID)
                return false;
            
            if (this.Name != tObj.Name)
                return false;
            
            if (this.DisplayNameResID != tObj.DisplayNameResID)
                return false;
            
            if (this.DescriptionResID != tObj.DescriptionResID)
                return false;
            
            if (this.PermissionStyle != tObj.PermissionStyle)
                return false;
            
            if (this.PermissionType != tObj.PermissionType)
                return false;
            
            if (this.DefaultPrivLevel != tObj.DefaultPrivLevel)
                return false;
            
            if (this.IsListPermission != tObj.IsListPermission)
                return false;
            
            if (this.IsEditableByDefault != tObj.IsEditableByDefault)
                return false;
            
				// When custom fields are included, AreCustomFieldsEqual is true for any
				// Permission, so the result is the same either way.
				if (!includeCustomFields)
                    return true;
                return AreCustomFieldsEqual(obj);
            }
            return false;
        }
    }
}
