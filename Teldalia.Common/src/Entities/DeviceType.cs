/*
 * Defines the DeviceType entity, which maps the DeviceTypes table with four columns and can give a
 * device type's localized description and its related DeviceModel list. Values come in through the
 * constructors, LoadFromDataReader or the deserialization constructor, and GetObjectData writes
 * them back out. Each public setter checks IsEditable, records the change when tracking is on,
 * raises EntityChanged and a per-field flag, and fires PropertyChanged; ResetChangeFlags clears
 * these. A static helper turns a DeviceTypeEnum and an IP flag into the client tree node type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Teldalia.Common.Generic;
using Teldalia.Common.Exceptions;
using System.Data;
using Teldalia.Common.Data;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Teldalia.Common.Entities
{
    /// <summary>
    /// The table and column attributes on this class and its properties describe the storage
    /// layout; the cached description and model list are not part of that layout.
    /// </summary>
    [Serializable()]
    [TableName("DeviceTypes")]
    public class DeviceType : TeldaliaBase, INotifyPropertyChanged, ISerializable
    {
        public const String TypeName = "DeviceType";

        /// <summary>
        /// Backing fields start at zero and false, and constructors and loaders write them
        /// directly, so a value set there does not raise change flags or PropertyChanged.
        /// </summary>
        private Int32 _DeviceTypeID;
        private Int32 _DescriptionResID;
        private Int32 _SortOrder;
        private bool _IsDeleted;

        /// <summary>
        /// The five camera-like values split on isIPDevice, giving IPCamera when it is true and
        /// AnalogCamera otherwise; every other case ignores the flag. For example, Encoder always
        /// gives VideoServer, and any value not listed gives Undefined.
        /// </summary>
        public static Teldalia.Common.Client.TeldaliaNodeType GetNodeTypeFromDeviceType(DeviceTypeEnum deviceType, bool isIPDevice)
        {
            switch (deviceType)
            {
                case DeviceTypeEnum.DVR:
                    return Teldalia.Common.Client.TeldaliaNodeType.DVR;
                case DeviceTypeEnum.Camera:
                case DeviceTypeEnum.CameraWithPTZ:
                case DeviceTypeEnum.DomeCamera:
                case DeviceTypeEnum.DomeCameraWithPTZ:
                case DeviceTypeEnum.MovableDevice:
                    if (isIPDevice)
                        return Teldalia.Common.Client.TeldaliaNodeType.IPCamera;
                    else
                        return Teldalia.Common.Client.TeldaliaNodeType.AnalogCamera;
                case DeviceTypeEnum.Encoder:
                    return Teldalia.Common.Client.TeldaliaNodeType.VideoServer;
                case DeviceTypeEnum.Relay:
                    return Teldalia.Common.Client.TeldaliaNodeType.Relay;
                case DeviceTypeEnum.Sensor:
                    return Teldalia.Common.Client.TeldaliaNodeType.Sensor;
                case DeviceTypeEnum.AudioIn:
                    return Teldalia.Common.Client.TeldaliaNodeType.AudioIn;
                case DeviceTypeEnum.AudioOut:
                    return Teldalia.Common.Client.TeldaliaNodeType.AudioOut;
                case DeviceTypeEnum.AVR:
                    return Teldalia.Common.Client.TeldaliaNodeType.AVR;
                case DeviceTypeEnum.TrackingGroup:
                    return Teldalia.Common.Client.TeldaliaNodeType.TrackingGroup;
                default:
                    return Teldalia.Common.Client.TeldaliaNodeType.Undefined;
            }
        }
        
        public override Common.Entities.EntityType EntityType
        {
            get { return Common.Entities.EntityType.DeviceType; }
        }

        private String _Description = String.Empty;
        [NonSerialized()]
        private SortedBindingList<DeviceModel> _DeviceModels = new SortedBindingList<DeviceModel>();
        private DateTime _DeviceModelsUpdatedTime = DateTime.MinValue;
        
        public DeviceType() {
            CustomConstructor();
        }
        /// <summary>
        /// A null sortOrder is stored as 0. Because fields are written directly, the new object
        /// reports no field changes.
        /// </summary>
        public DeviceType(Int32 __DeviceTypeID, Int32 __DescriptionResID, Int32? __SortOrder) {
            CustomConstructor();
            this._DeviceTypeID = __DeviceTypeID;
            this._DescriptionResID = __DescriptionResID;
            this._SortOrder = __SortOrder.GetValueOrDefault();
        }
        
        /// <summary>
        /// Entries are first copied into a dictionary so each field can be looked up by name. A
        /// field that is absent, or that fails Convert.ChangeType inside its own try block, keeps
        /// its default, so one bad entry does not stop the others from loading.
        /// </summary>
        public DeviceType(SerializationInfo info, StreamingContext context) {
            Dictionary<String, Object> hashInfo = new Dictionary<String, Object>();
            foreach (SerializationEntry entry in info) {
                hashInfo[entry.Name] = entry.Value;
            }
            try {
                if (hashInfo.ContainsKey(@"DeviceTypeID")) {
                    this._DeviceTypeID = ((Int32)(Convert.ChangeType(hashInfo[@"DeviceTypeID"], typeof(Int32))));
                }
            }
            catch {
            }
            try {
                if (hashInfo.ContainsKey(@"DescriptionResID")) {
                    this._DescriptionResID = ((Int32)(Convert.ChangeType(hashInfo[@"DescriptionResID"], typeof(Int32))));
                }
            }
            catch {
            }
            try {
                if (hashInfo.ContainsKey(@"SortOrder")) {
                    this._SortOrder = ((Int32)(Convert.ChangeType(hashInfo[@"SortOrder"], typeof(Int32))));
                }
            }
            catch {
            }
            try {
                if (hashInfo.ContainsKey(@"IsDeleted")) {
                    this._IsDeleted = ((Boolean)(Convert.ChangeType(hashInfo[@"IsDeleted"], typeof(Boolean))));
                }
            }
            catch {
            }
            // Unlike the fields above, this read has no guard, so the stream must contain
            // EntityChanged; GetObjectData always writes it.
            Boolean entityChanged = ((Boolean)(Convert.ChangeType(hashInfo[@"EntityChanged"], typeof(Boolean))));
            this.EntityChanged = entityChanged;
            RestoreCustomObjectData(hashInfo);
            // Flags are cleared after restoring, so a freshly deserialized object reports no
            // per-field changes; EntityChanged is then set again to the value from the stream.
            ResetChangeFlags();
            this.EntityChanged = entityChanged;
        }
        
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Zero and false values are left out of the stream. The deserialization constructor
            // treats a missing entry as that same default, so round-tripping keeps the values. The
            // cached description and the model list are never written.
            if ((this._DeviceTypeID != 0)) {
                info.AddValue(@"DeviceTypeID", this._DeviceTypeID);
            }
            if ((this._DescriptionResID != 0)) {
                info.AddValue(@"DescriptionResID", this._DescriptionResID);
            }
            if ((this._SortOrder != 0)) {
                info.AddValue(@"SortOrder", this._SortOrder);
            }
            if ((this._IsDeleted == true)) {
                info.AddValue(@"IsDeleted", this._IsDeleted);
            }
            info.AddValue(@"EntityChanged", this.EntityChanged);
            GetCustomObjectData(info, context);
        }

        /// <summary>
        /// Populates big object from IDataReader.
        /// Only populated columns are processed, all other data preserved
        /// </summary>
        /// <paramref name="dr"> Any object implementing IDataReader interface</paramref>
        public override void LoadFromDataReader(IDataReader dr) {
            // Each column is read in its own try block, so a missing column or a failed cast
            // leaves that field unchanged. The direct (Int32) unboxing succeeds only if the reader
            // returns a boxed Int32; any other numeric type throws and is silently skipped.
            try {
                this._DeviceTypeID = ((Int32)(dr[@"DeviceTypeID"]));
            }
            catch {
            }
            try {
                this._DescriptionResID = ((Int32)(dr[@"DescriptionResID"]));
            }
            catch {
            }
            try {
                // A DBNull SortOrder becomes 0, which matches the nullable column declared on the
                // property.
                this._SortOrder = ((dr[@"SortOrder"] == DBNull.Value) ? 0 : ((Int32)(dr[@"SortOrder"])));
            }
            catch {
            }
            try {
                // A DBNull IsDeleted reads as false. Other values go through Convert.ToBoolean, so
                // a numeric 1 becomes true.
                this._IsDeleted = ((dr[@"IsDeleted"] != DBNull.Value) 
                            && Convert.ToBoolean(dr[@"IsDeleted"]));
            }
            catch {
            }
            CustomLoadFromReader();
        }
        
        /// <summary>
        /// Reset all related object refresh times.
        /// </summary>
        public override void ResetRelatedRefreshTimes()
        {
            ResetCustomRelatedRefreshTimes();
        }

        /// <summary>
        /// ID can be assigned only while the current key is zero or negative. For example, setting
        /// it on a new entity from 0 to 5 succeeds and calls OnIdChanged, but any later assignment
        /// throws, even one with the same value. This setter skips IsEditable, change tracking and
        /// PropertyChanged.
        /// </summary>
        public override Int32 ID {
            get {
                return _DeviceTypeID;
            }
            set {
                if ((_DeviceTypeID <= 0)) {
                    _DeviceTypeID = value;
                    OnIdChanged(value);
                }
                else {
                    throw new InvalidRequestException(SeverityLevel.Critical, LoggingLevel.Production, @"DeviceType", @"attempt to change ID value");
                }
            }
        }
        
        private bool _DeviceTypeIDChanged = false;
        /// <summary>
        /// DeviceTypeID, Primary Key, server generated field
        /// </summary>
        [DataColumn(ColIndex = 0, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false, IsPrimaryKey = true)]
        public Int32 DeviceTypeID {
            get {
                return _DeviceTypeID;
            }
            set {
                // This check runs before the equality test, so assigning the current value to a
                // non-editable entity still throws.
                if (this.IsEditable == false) {
                    throw new InvalidOperationException(@"Can't edit item.");
                }
                // Assigning an unchanged value does nothing: the old value is not tracked,
                // EntityChanged is not raised and no event fires.
                if ((_DeviceTypeID != value)) {
                    if ((IsTrackingFieldChanges == true)) {
                        // The old value is passed before the field is overwritten, so the tracker
                        // receives both the old and the new value.
                        TrackFieldValueChange(@"DeviceTypeID", _DeviceTypeID, value);
                    }
                    this.EntityChanged = true;
                    _DeviceTypeID = value;
                    _DeviceTypeIDChanged = true;
                    OnPropertyChanged(@"DeviceTypeID");
                }
            }
        }
        
        /// <summary>
        /// Returns true if field value changed since creation or last call of ResetChangeFlags
        /// </summary>
        public bool DeviceTypeIDChanged() {
            return _DeviceTypeIDChanged;
        }
        private bool _DescriptionResIDChanged = false;
        /// <summary>
        /// DescriptionResID is used to retrieve description of the owner object content from LocalizedTexts table according to the selected language
        /// </summary>
        [DataColumn(ColIndex = 1, SqlDataType = System.Data.SqlDbType.Int, AllowNull = false)]
        public Int32 DescriptionResID {
            get {
                return _DescriptionResID;
            }
            set {
                if (this.IsEditable == false) {
                    throw new InvalidOperationException(@"Can't edit item.");
                }
                if ((_DescriptionResID != value)) {
                    if ((IsTrackingFieldChanges == true)) {
                        TrackFieldValueChange(@"DescriptionResID", _DescriptionResID, value);
                    }
                    this.EntityChanged = true;
                    _DescriptionResID = value;
                    // Clearing the cached text makes the next Description read fetch the text for
                    // the new resource ID.
                    _Description = String.Empty;
                    _DescriptionResIDChanged = true;
                    OnPropertyChanged(@"DescriptionResID");
                }
            }
        }
        
        /// <summary>
        /// Returns true if field value changed since creation or last call of ResetChangeFlags
        /// </summary>
        public bool DescriptionResIDChanged() {
            return _DescriptionResIDChanged;
        }

        [LocalizedResource()]
        public String Description {
            get {
                // The text is fetched once and cached; an empty lookup result is not cached, so it
                // is retried on every read. Changing DescriptionResID clears the cached text.
                if (_Description == String.Empty) {
                    // The lookup uses the current DataStore and the resource ID.
                    _Description = Teldalia.Common.Generic.Utilities.GetLocalizedResourceText(DataStore, this._DescriptionResID);
                }
                return _Description;
            }
        }
        
        private bool _SortOrderChanged = false;
        /// <summary>
        /// SortOrder
        /// </summary>
        [DataColumn(ColIndex = 2, SqlDataType = System.Data.SqlDbType.Int, AllowNull = true)]
        [DefaultSortProperty()]
        public Int32 SortOrder {
            get {
                return _SortOrder;
            }
            set {
                if (this.IsEditable == false) {
                    throw new InvalidOperationException(@"Can't edit item.");
                }
                // Same guard sequence as DeviceTypeID: check IsEditable, skip equal values, track
                // the change, then flag it and notify.
                if ((_SortOrder != value)) {
                    if ((IsTrackingFieldChanges == true)) {
                        TrackFieldValueChange(@"SortOrder", _SortOrder, value);
                    }
                    this.EntityChanged = true;
                    _SortOrder = value;
                    _SortOrderChanged = true;
                    OnPropertyChanged(@"SortOrder");
                }
            }
        }
        
        /// <summary>
        /// Returns true if field value changed since creation or last call of ResetChangeFlags
        /// </summary>
        public bool SortOrderChanged() {
            return _SortOrderChanged;
        }
        private bool _IsDeletedChanged = false;
        /// <summary>
        /// True if this entity is deleted (not visible by user)
        /// </summary>
        [DataColumn(ColIndex = 3, SqlDataType = System.Data.SqlDbType.Bit, AllowNull = false)]
        [DefaultValueAttribute(typeof(Boolean), @"false")]
        public bool IsDeleted {
            get {
                return _IsDeleted;
            }
            set {
                if (this.IsEditable == false) {
                    throw new InvalidOperationException(@"Can't edit item.");
                }
                // Same guard sequence as the other setters. It only changes the flag; this class
                // deletes no stored row.
                if ((_IsDeleted != value)) {
                    if ((IsTrackingFieldChanges == true)) {
                        TrackFieldValueChange(@"IsDeleted", _IsDeleted, value);
                    }
                    this.EntityChanged = true;
                    _IsDeleted = value;
                    _IsDeletedChanged = true;
                    OnPropertyChanged(@"IsDeleted");
                }
            }
        }
        
        /// <summary>
        /// Returns true if field value changed since creation or last call of ResetChangeFlags
        /// </summary>
        public bool IsDeletedChanged() {
            return _IsDeletedChanged;
        }

        [ForeignKey("DeviceTypeID", typeof(DeviceModel))]
        public SortedBindingList<DeviceModel> DeviceModels
        {
            get
            {
                // The timestamp is passed through a local copy, so the stored time moves forward
                // only when the list is actually rebuilt. Without a DataStore or a positive key,
                // the existing list is returned as it is, which for a new object is the empty list
                // from the field initializer.
                DateTime updatedTime = _DeviceModelsUpdatedTime;
                if (DataStore != null && _DeviceTypeID > 0 && CheckEntityChangedTime<DeviceModel>(ref updatedTime))
                {
                    // The list is rebuilt by filtering the full DeviceModel list on this type's
                    // key, and the result replaces any list assigned through the setter.
                    _DeviceModels = DataStore.GetEntityList<DeviceModel>().Filter(EntityField.DeviceModel_DeviceTypeID, _DeviceTypeID);
                    _DeviceModelsUpdatedTime = updatedTime;
                }
                return _DeviceModels;
            }
            set
            {
                // Assigning a list leaves the timestamp alone, so the next read can replace this
                // list if CheckEntityChangedTime reports a change.
                _DeviceModels = value;
            }
        }

        /// <summary>
        /// Checks properties of 2 objects for equality
        /// </summary>
        public override bool AreFieldsEqual(Object obj, bool includeCustomFields)
        {
            // A null argument or an object of another type fails the cast and gives false.
            DeviceType objEntry = obj as DeviceType;
            if (objEntry != null)
            {
                if (this.DeviceTypeID == objEntry.DeviceTypeID
                        && this.DescriptionResID == objEntry.DescriptionResID
                        && this.SortOrder == objEntry.SortOrder
                        && this.IsDeleted == objEntry.IsDeleted
                       )
                {
                    // Custom fields are compared only when includeCustomFields is true, and only
                    // after all four columns have matched.
                    return (!includeCustomFields || AreCustomFieldsEqual(obj));
                }
                else {
                    return false;
                }
            }
            else {
                return false;
            }
        }
        
        /// <summary>
        /// Creates copy of current object.
        /// </summary>
        public new DeviceType Clone() {
            // This hides the base Clone with a typed version. It works only if base.Clone returns
            // a DeviceType, otherwise the cast throws.
            return ((DeviceType)(base.Clone()));
        }

        public override void ResetChangeFlags()
        {
            // The generated flags are cleared first and the custom ones second. The
            // deserialization constructor relies on this method to clear EntityChanged as well.
            _ResetChangeFlags();
            ResetCustomChangeFlags();
        }

        private void _ResetChangeFlags()
        {
            // EntityChanged is cleared together with every per-field flag, so afterwards all four
            // *Changed methods and EntityChanged report false.
            this.EntityChanged = false;
            _DeviceTypeIDChanged = false;
            _DescriptionResIDChanged = false;
            _SortOrderChanged = false;
            _IsDeletedChanged = false;
        }

    }
}
